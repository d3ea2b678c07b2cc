/*
 * Binds GameUi.UIProgressBar to Lua in the same shape as other xLua wrappers. Each callback finds
 * the translator for the state, takes the bar from stack slot 1 and any argument from slot 2, then
 * calls a method or reads or writes a field. Integer values cross through xlua_tointeger and
 * xlua_pushinteger. The float speed comes in through lua_tonumber with a cast down to float and
 * goes out through lua_pushnumber. The Image and the two Text references pass through the
 * translator's GetObject and Push. __Register installs six methods, six fields that Lua can both
 * read and assign, and a constructor that ignores its arguments; an exception inside any callback
 * becomes a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    using CLRType = global::System.Type;
    using CSObject = global::System.Object;

    public class GameUiUIProgressBarWrap
    {
        /// <summary>
        /// Lua reaches this by calling the class itself. Arguments are ignored, and the freshly
        /// constructed bar is the single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                {
                    global::GameUi.UIProgressBar gen_ret = new global::GameUi.UIProgressBar();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (Exception gen_e)
            {
                // A constructor failure surfaces in Lua as a raised error, not as a nil result, so
                // a Lua caller needs pcall to recover from it.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetTarget(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);
                // The receiver comes from slot 1, as in bar:SetTarget(80). A failed cast to
                // UIProgressBar throws inside the try and reaches Lua as an error.
                global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);
                // The target value in slot 2 is converted to a C# int before the call.
                int _nTarget = LuaAPI.xlua_tointeger(L, 2);

                gen_to_be_invoked.SetTarget(_nTarget);



                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetSpeed(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);
                global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);
                // lua_tonumber yields a double, which the cast narrows to float. For example, 0.5
                // survives exactly, 0.1 becomes the nearest float, and 1e40 exceeds float range
                // and becomes positive infinity. A numeric string such as "2" converts to 2, while
                // a value Lua cannot convert gives 0.
                float _fSpeed = (float)LuaAPI.lua_tonumber(L, 2);

                gen_to_be_invoked.SetSpeed(_fSpeed);



                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetTitle(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);
                global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);
                // lua_tostring also converts numbers, so bar:SetTitle(42) passes the text "42" to
                // SetTitle.
                string _title = LuaAPI.lua_tostring(L, 2);

                gen_to_be_invoked.SetTitle(_title);



                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCurrentProcess(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);
                global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);

                {
                    // The int returned by GetCurrentProcess is pushed with xlua_pushinteger as the
                    // one result, which matches the return of 1.
                    int gen_ret = gen_to_be_invoked.GetCurrentProcess(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);

                    return 1;
                }
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetMaxProcess(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);
                global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);

                {
                    // This follows the same pattern as GetCurrentProcess, pushing the maximum
                    // value as a Lua integer and returning 1.
                    int gen_ret = gen_to_be_invoked.GetMaxProcess(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);

                    return 1;
                }
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Init(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);
                global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);
                int _nInit = LuaAPI.xlua_tointeger(L, 2);

                // Init receives a single int from slot 2. Like SetTarget, SetSpeed and SetTitle,
                // it pushes nothing and returns 0.
                gen_to_be_invoked.Init(_nInit);



                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }



        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_fSpeed(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);


                    // fSpeed is a float, widened to double for Lua. A speed stored as 0.1f
                    // therefore reads back in Lua as 0.10000000149011612, so an exact comparison
                    // with 0.1 after a round trip is false.
                    LuaAPI.lua_pushnumber(L, gen_to_be_invoked.fSpeed);

                }
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_nCurrentPercent(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);


                    // Both percent fields cross as integers in each direction, so these getters
                    // and their setters do no float rounding.
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.nCurrentPercent);

                }
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_nTargetPercent(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);


                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.nTargetPercent);

                }
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_foregroundImg(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);


                    // Unity component references are pushed through the translator rather than a
                    // primitive push, because Lua can only hold them as wrapped objects.
                    translator.Push(L, gen_to_be_invoked.foregroundImg);

                }
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_labelPercent(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);


                    translator.Push(L, gen_to_be_invoked.labelPercent);

                }
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_labelTitle(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);


                    translator.Push(L, gen_to_be_invoked.labelTitle);

                }
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }



        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_fSpeed(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);
                    // This setter applies the same double-to-float narrowing as _m_SetSpeed, so
                    // bar.fSpeed = 0.1 stores 0.1f.
                    gen_to_be_invoked.fSpeed = (float)LuaAPI.lua_tonumber(L, 2);

                }
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_nCurrentPercent(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);
                    // Assigning bar.nCurrentPercent = 50 writes the field directly, with slot 1 as
                    // the bar and slot 2 as the new value converted to int.
                    gen_to_be_invoked.nCurrentPercent = LuaAPI.xlua_tointeger(L, 2);

                }
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_nTargetPercent(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);
                    // Writes nTargetPercent from slot 2 in the same way; no method of the bar is
                    // called here, only the field is set.
                    gen_to_be_invoked.nTargetPercent = LuaAPI.xlua_tointeger(L, 2);

                }
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_foregroundImg(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);
                    // GetObject is asked for the exact type UnityEngine.UI.Image, and its result
                    // is cast to that type before it is stored.
                    gen_to_be_invoked.foregroundImg = (UnityEngine.UI.Image)translator.GetObject(L, 2, typeof(UnityEngine.UI.Image));

                }
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_labelPercent(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);
                    // Both label fields, labelPercent here and labelTitle below, are fetched as
                    // UnityEngine.UI.Text in the same way.
                    gen_to_be_invoked.labelPercent = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));

                }
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_labelTitle(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    global::GameUi.UIProgressBar gen_to_be_invoked = (global::GameUi.UIProgressBar)translator.FastGetCSObj(L, 1);
                    gen_to_be_invoked.labelTitle = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));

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
			System.Type type = typeof(global::GameUi.UIProgressBar);
			// The counts 0, 6, 6 and 6 mean no extra metamethods, six methods, six getters and six
			// setters, matching the entries registered below.
			Utils.BeginObjectRegister(type, L, translator, 0, 6, 6, 6);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetTarget", _m_SetTarget);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSpeed", _m_SetSpeed);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetTitle", _m_SetTitle);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCurrentProcess", _m_GetCurrentProcess);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMaxProcess", _m_GetMaxProcess);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			// Each of the six fields gets a getter here and a setter below under the same name. So
			// bar.fSpeed reads through _g_get_fSpeed, and bar.fSpeed = x writes through
			// _s_set_fSpeed.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "fSpeed", _g_get_fSpeed);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "nCurrentPercent", _g_get_nCurrentPercent);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "nTargetPercent", _g_get_nTargetPercent);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "foregroundImg", _g_get_foregroundImg);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "labelPercent", _g_get_labelPercent);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "labelTitle", _g_get_labelTitle);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "fSpeed", _s_set_fSpeed);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "nCurrentPercent", _s_set_nCurrentPercent);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "nTargetPercent", _s_set_nTargetPercent);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "foregroundImg", _s_set_foregroundImg);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "labelPercent", _s_set_labelPercent);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "labelTitle", _s_set_labelTitle);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
			
			// Only the constructor is registered at class level; no static members of
			// UIProgressBar are bound.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
