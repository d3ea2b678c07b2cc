/*
 * Exposes InputModule to Lua as fifteen static functions plus the static flag bForceGoDir as a
 * class-level field. Every function wrapper checks the exact argument count and each argument's
 * Lua type before converting and calling. A call that fails the check skips the return inside the
 * try block and ends in an "invalid arguments to InputModule.X!" error, where X is the function
 * name. An exception thrown during conversion or during the call becomes a "c# exception:" error
 * instead. Because everything is registered on the class table, Lua uses dot syntax, and arguments
 * start at stack slot 1 with no receiver.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    using CLRType = global::System.Type;
    using CSObject = global::System.Object;

    public class InputModuleWrap
    {
        /// <summary>
        /// Lua can create an instance through this constructor, but no instance methods or fields
        /// are registered for it below.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                {
                    global::InputModule gen_ret = new global::InputModule();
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
        private static int _m_Init_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                // Slot 1 must be assignable to GameObject, and slot 2 must be a GameObject or nil.
                // For example, InputModule.Init(cam) has one argument, fails the count of 2 and
                // gets the "invalid arguments" error; it is not called with a null second
                // parameter.
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&&( LuaAPI.lua_isnil(L, 2) || translator.Assignable<UnityEngine.GameObject>(L, 2)))
                {
                    // Each slot is converted to GameObject only after the checks above pass, and
                    // nil is let through only in slot 2.
                    UnityEngine.GameObject _camera = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.GameObject _view = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                    global::InputModule.Init( _camera, _view );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.Init!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RegisterHotKey_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                // The key code comes as its name; the three modifier states are numbers.
                if(gen_param_count == 10&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 6)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 7)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 8)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 9)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 10))
                {
                    // Type checks are strict and nothing is coerced. A modifier passed as the
                    // string "1" fails the LUA_TNUMBER test, and a flag passed as 1 fails the
                    // LUA_TBOOLEAN test. Either way the whole call is rejected, even though Lua
                    // could convert the value.
                    string _szKey = LuaAPI.lua_tostring(L, 1);
                    string _szKeyCode = LuaAPI.lua_tostring(L, 2);
                    string _szAxis = LuaAPI.lua_tostring(L, 3);
                    // The ctrl, shift and alt states are converted to int. No range check is made,
                    // so any integer Lua sends is passed to RegisterHotKey.
                    int _nCtrlState = LuaAPI.xlua_tointeger(L, 4);
                    int _nShiftState = LuaAPI.xlua_tointeger(L, 5);
                    int _nAltState = LuaAPI.xlua_tointeger(L, 6);
                    // These slots are already known to be booleans, so each flag is exactly the
                    // true or false that Lua passed.
                    bool _bUseDown = LuaAPI.lua_toboolean(L, 7);
                    bool _bUseUp = LuaAPI.lua_toboolean(L, 8);
                    bool _bUseOn = LuaAPI.lua_toboolean(L, 9);
                    bool _bUseAxis = LuaAPI.lua_toboolean(L, 10);
                    
                    // All ten values are passed by position, so the Lua argument order must match
                    // this parameter order exactly.
                    global::InputModule.RegisterHotKey( _szKey, _szKeyCode, _szAxis, _nCtrlState, _nShiftState, _nAltState, _bUseDown, _bUseUp, _bUseOn, _bUseAxis );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.RegisterHotKey!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ForceGoDir_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                // ForceGoDir takes no arguments. InputModule:ForceGoDir() puts the class table in
                // slot 1, which makes the count 1, and the call is rejected.
                if(gen_param_count == 0)
                {
                    
                    global::InputModule.ForceGoDir(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.ForceGoDir!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ClearHotKey_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                // ClearHotKey follows the same zero-argument rule, and any argument at all leads
                // to the "invalid arguments" error.
                if(gen_param_count == 0)
                {
                    
                    global::InputModule.ClearHotKey(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.ClearHotKey!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_MarkTouch_xlua_st_(IntPtr L)
        {
            try
            {

                // This wrapper, GetDeltaTimeFromLastTouch and SetForceTouch convert nothing
                // through the translator, so none of them looks it up.
                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 0)
                {
                    
                    global::InputModule.MarkTouch(  );
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.MarkTouch!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetDeltaTimeFromLastTouch_xlua_st_(IntPtr L)
        {
            try
            {

                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 0)
                {
                    
                        // The float result is widened to a double Lua number. A value of 1.5f
                        // arrives exactly as 1.5, while 0.1f arrives as 0.10000000149011612.
                        float gen_ret = global::InputModule.GetDeltaTimeFromLastTouch(  );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.GetDeltaTimeFromLastTouch!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetForceTouch_xlua_st_(IntPtr L)
        {
            try
            {

                int gen_param_count = LuaAPI.lua_gettop(L);

                // The flag must be a real boolean. SetForceTouch(1) and SetForceTouch(nil) are
                // both rejected, unlike the bForceGoDir setter below, which accepts any value.
                if(gen_param_count == 1&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 1))
                {
                    bool _bTouch = LuaAPI.lua_toboolean(L, 1);
                    
                    global::InputModule.SetForceTouch( _bTouch );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.SetForceTouch!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_On_TouchStart_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                // The gesture handlers all share this shape: exactly one value that the translator
                // can assign to HedgehogTeam.EasyTouch.Gesture. Anything else, including an extra
                // second argument, is rejected.
                if(gen_param_count == 1&& translator.Assignable<HedgehogTeam.EasyTouch.Gesture>(L, 1))
                {
                    HedgehogTeam.EasyTouch.Gesture _gesture = (HedgehogTeam.EasyTouch.Gesture)translator.GetObject(L, 1, typeof(HedgehogTeam.EasyTouch.Gesture));
                    
                    global::InputModule.On_TouchStart( _gesture );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.On_TouchStart!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_On_TouchDown_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& translator.Assignable<HedgehogTeam.EasyTouch.Gesture>(L, 1))
                {
                    HedgehogTeam.EasyTouch.Gesture _gesture = (HedgehogTeam.EasyTouch.Gesture)translator.GetObject(L, 1, typeof(HedgehogTeam.EasyTouch.Gesture));
                    
                    // Each gesture wrapper returns 0, so the Lua caller gets no value back from
                    // the forwarded gesture.
                    global::InputModule.On_TouchDown( _gesture );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.On_TouchDown!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_On_TouchUp_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& translator.Assignable<HedgehogTeam.EasyTouch.Gesture>(L, 1))
                {
                    HedgehogTeam.EasyTouch.Gesture _gesture = (HedgehogTeam.EasyTouch.Gesture)translator.GetObject(L, 1, typeof(HedgehogTeam.EasyTouch.Gesture));
                    
                    global::InputModule.On_TouchUp( _gesture );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.On_TouchUp!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_On_SimpleTap_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& translator.Assignable<HedgehogTeam.EasyTouch.Gesture>(L, 1))
                {
                    HedgehogTeam.EasyTouch.Gesture _gesture = (HedgehogTeam.EasyTouch.Gesture)translator.GetObject(L, 1, typeof(HedgehogTeam.EasyTouch.Gesture));
                    
                    global::InputModule.On_SimpleTap( _gesture );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.On_SimpleTap!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_On_DoubleTap_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& translator.Assignable<HedgehogTeam.EasyTouch.Gesture>(L, 1))
                {
                    HedgehogTeam.EasyTouch.Gesture _gesture = (HedgehogTeam.EasyTouch.Gesture)translator.GetObject(L, 1, typeof(HedgehogTeam.EasyTouch.Gesture));
                    
                    global::InputModule.On_DoubleTap( _gesture );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.On_DoubleTap!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_On_LongTapStart_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                if(gen_param_count == 1&& translator.Assignable<HedgehogTeam.EasyTouch.Gesture>(L, 1))
                {
                    HedgehogTeam.EasyTouch.Gesture _gesture = (HedgehogTeam.EasyTouch.Gesture)translator.GetObject(L, 1, typeof(HedgehogTeam.EasyTouch.Gesture));
                    
                    global::InputModule.On_LongTapStart( _gesture );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.On_LongTapStart!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_On_TouchStart2Fingers_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                // The two-finger hooks take a gesture as the single-touch ones do.
                if(gen_param_count == 1&& translator.Assignable<HedgehogTeam.EasyTouch.Gesture>(L, 1))
                {
                    HedgehogTeam.EasyTouch.Gesture _gesture = (HedgehogTeam.EasyTouch.Gesture)translator.GetObject(L, 1, typeof(HedgehogTeam.EasyTouch.Gesture));
                    
                    global::InputModule.On_TouchStart2Fingers( _gesture );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.On_TouchStart2Fingers!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_On_TouchDown2Fingers_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                // Same single-gesture check as the other handlers; the two-finger variants add no
                // further argument.
                if(gen_param_count == 1&& translator.Assignable<HedgehogTeam.EasyTouch.Gesture>(L, 1))
                {
                    HedgehogTeam.EasyTouch.Gesture _gesture = (HedgehogTeam.EasyTouch.Gesture)translator.GetObject(L, 1, typeof(HedgehogTeam.EasyTouch.Gesture));
                    
                    global::InputModule.On_TouchDown2Fingers( _gesture );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to InputModule.On_TouchDown2Fingers!");
            
        }
        

        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_bForceGoDir(IntPtr L)
        {
            try {
			    // The class getter takes no receiver and reads the static field directly, pushing
			    // its current value as a Lua boolean.
			    LuaAPI.lua_pushboolean(L, global::InputModule.bForceGoDir);
	        }
	        catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
	        }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_bForceGoDir(IntPtr L)
        {
            try {
                // With no receiver, the assigned value sits in slot 1. lua_toboolean applies Lua
                // truthiness without a type check, so InputModule.bForceGoDir = 0 stores true,
                // because 0 is truthy in Lua, and assigning nil stores false.
                global::InputModule.bForceGoDir = LuaAPI.lua_toboolean(L, 1);
            } 
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(global::InputModule);
			// With zero counts, InputModule instances get no methods, getters or setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
			
			// The class getter and setter counts of 1 cover bForceGoDir. The field count of 16 is
			// one more than the fifteen CLS_IDX functions registered below.
			Utils.BeginClassRegister(type, L, __CreateInstance, 16, 1, 1);
			// Entries under CLS_IDX go on the class table, so Lua calls them with dot syntax, as
			// in InputModule.Init(cam, view).
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Init", _m_Init_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "RegisterHotKey", _m_RegisterHotKey_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ForceGoDir", _m_ForceGoDir_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ClearHotKey", _m_ClearHotKey_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "MarkTouch", _m_MarkTouch_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetDeltaTimeFromLastTouch", _m_GetDeltaTimeFromLastTouch_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetForceTouch", _m_SetForceTouch_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "On_TouchStart", _m_On_TouchStart_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "On_TouchDown", _m_On_TouchDown_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "On_TouchUp", _m_On_TouchUp_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "On_SimpleTap", _m_On_SimpleTap_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "On_DoubleTap", _m_On_DoubleTap_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "On_LongTapStart", _m_On_LongTapStart_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "On_TouchStart2Fingers", _m_On_TouchStart2Fingers_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "On_TouchDown2Fingers", _m_On_TouchDown2Fingers_xlua_st_);
            
			// bForceGoDir is registered in both the class getter and class setter tables under one
			// name, so Lua reads and assigns it on the class table itself, as in
			// InputModule.bForceGoDir = true.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "bForceGoDir", _g_get_bForceGoDir);
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "bForceGoDir", _s_set_bForceGoDir);
			
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
