/*
 * Exposes GameUI.UIView to Lua through xLua. Each private static callback takes a Lua state
 * pointer, looks up that state's ObjectTranslator, reads the receiver and any argument from fixed
 * Lua stack slots, calls into the view, and pushes any result back. __Register has to run against
 * a state before Lua can use the type; it installs the six instance methods, getter and setter
 * pairs for FuncDoDestroy and m_luaClassName, and __CreateInstance as the constructor. Every
 * callback returns the number of values it pushed. Any .NET exception thrown inside a callback is
 * caught and turned into a Lua error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    using CLRType = global::System.Type;
    using CSObject = global::System.Object;

    public class GameUIUIViewWrap
    {
        /// <summary>
        /// Runs when Lua calls the class itself as a constructor. Whatever arguments Lua passes are
        /// never read, and the only value pushed is the newly built view.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                // The translator is looked up on every call from the state pointer, because a
                // static callback holds no reference of its own to the Lua environment.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                {
                    global::GameUI.UIView gen_ret = new global::GameUI.UIView();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (Exception gen_e)
            {
                // The Lua error message is "c# exception:" followed by Exception.ToString(), so a
                // Lua pcall handler sees the .NET exception type, message and stack trace text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetScriptObject(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);
                // Slot 1 is the receiver, which Lua supplies with colon syntax, as in
                // view:GetScriptObject(). If slot 1 holds another C# type, the cast throws
                // InvalidCastException; if it yields null, the call below throws
                // NullReferenceException. Both end in the catch block as Lua errors.
                global::GameUI.UIView gen_to_be_invoked = (global::GameUI.UIView)translator.FastGetCSObj(L, 1);

                {
                    global::XLua.LuaTable gen_ret = gen_to_be_invoked.GetScriptObject(  );
                    // The LuaTable from the view is pushed back through the translator as the
                    // single result, which matches the return of 1.
                    translator.Push(L, gen_ret);

                    return 1;
                }
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Show(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);
                global::GameUI.UIView gen_to_be_invoked = (global::GameUI.UIView)translator.FastGetCSObj(L, 1);

                gen_to_be_invoked.Show(  );



                // Show, HideAtOnce, Hide and CallLuaDestroyUI push nothing, so each returns 0 and
                // the Lua call yields no values.
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_HideAtOnce(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);
                global::GameUI.UIView gen_to_be_invoked = (global::GameUI.UIView)translator.FastGetCSObj(L, 1);

                gen_to_be_invoked.HideAtOnce(  );



                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Hide(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);
                global::GameUI.UIView gen_to_be_invoked = (global::GameUI.UIView)translator.FastGetCSObj(L, 1);

                gen_to_be_invoked.Hide(  );



                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CallLuaDestroyUI(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);
                global::GameUI.UIView gen_to_be_invoked = (global::GameUI.UIView)translator.FastGetCSObj(L, 1);

                gen_to_be_invoked.CallLuaDestroyUI(  );



                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetGroup(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);
                global::GameUI.UIView gen_to_be_invoked = (global::GameUI.UIView)translator.FastGetCSObj(L, 1);
                // The group number is in slot 2 because slot 1 is still the receiver, as in
                // view:SetGroup(3).
                int nGroup = LuaAPI.xlua_tointeger(L, 2);

                gen_to_be_invoked.SetGroup( nGroup );



                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }



        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FuncDoDestroy(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    // A getter runs when Lua reads view.FuncDoDestroy. It takes the same receiver
                    // from slot 1 and returns one value.
                    global::GameUI.UIView gen_to_be_invoked = (global::GameUI.UIView)translator.FastGetCSObj(L, 1);


                    // The stored LuaFunction goes back through the translator, so Lua gets a value
                    // it can call.
                    translator.Push(L, gen_to_be_invoked.FuncDoDestroy);

                }
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_m_luaClassName(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUI.UIView gen_to_be_invoked = (global::GameUI.UIView)translator.FastGetCSObj(L, 1);


                    // The class-name string is pushed with lua_pushstring rather than through the
                    // translator, so Lua sees a plain string.
                    LuaAPI.lua_pushstring(L, gen_to_be_invoked.m_luaClassName);

                }
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }



        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FuncDoDestroy(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUI.UIView gen_to_be_invoked = (global::GameUI.UIView)translator.FastGetCSObj(L, 1);
                    // A setter runs on assignment such as view.FuncDoDestroy = f. Slot 1 is the
                    // view and slot 2 the assigned value, which GetObject converts to a
                    // LuaFunction kept on the C# side.
                    gen_to_be_invoked.FuncDoDestroy = (XLua.LuaFunction)translator.GetObject(L, 2, typeof(XLua.LuaFunction));

                }
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_m_luaClassName(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUI.UIView gen_to_be_invoked = (global::GameUI.UIView)translator.FastGetCSObj(L, 1);
                    // lua_tostring also accepts a Lua number and converts it to text, so assigning
                    // 5 stores "5".
                    gen_to_be_invoked.m_luaClassName = LuaAPI.lua_tostring(L, 2);

                }
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }



		
		
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(global::GameUI.UIView);
			// The counts 0, 6, 2 and 2 equal the registrations that follow: no extra metamethods,
			// six methods, two getters and two setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 6, 2, 2);
			
			// Lua looks up the quoted string, not the C# method name, so view:Show() resolves
			// through the "Show" entry in the method table.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetScriptObject", _m_GetScriptObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Show", _m_Show);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HideAtOnce", _m_HideAtOnce);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Hide", _m_Hide);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CallLuaDestroyUI", _m_CallLuaDestroyUI);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetGroup", _m_SetGroup);
			// FuncDoDestroy and m_luaClassName are registered in both GETTER_IDX and SETTER_IDX
			// under the same names, so Lua can both read and assign them.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FuncDoDestroy", _g_get_FuncDoDestroy);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_luaClassName", _g_get_m_luaClassName);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "FuncDoDestroy", _s_set_FuncDoDestroy);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_luaClassName", _s_set_m_luaClassName);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
			
			// The class-level registration installs only __CreateInstance; no static functions,
			// getters or setters are added to the class table.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
