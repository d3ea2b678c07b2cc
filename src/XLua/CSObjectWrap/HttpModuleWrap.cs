/*
 * Gives Lua two static entry points on HttpModule, Get and HttpGet, each taking a URL and two
 * callbacks. Both check for exactly three arguments of the expected Lua types, convert the
 * function slots to HttpModule.OnSuccessDelegate through the translator, and make the static call.
 * A call that fails the check falls out of the try block to an "invalid arguments" error. No
 * instance members are bound, although a constructor is registered.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    using CLRType = global::System.Type;
    using CSObject = global::System.Object;

    public class HttpModuleWrap
    {
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                {
                    global::HttpModule gen_ret = new global::HttpModule();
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
        private static int _m_Get_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                // Exactly three arguments are required. HttpModule.Get(url, onOk) has two and is
                // rejected, and so is HttpModule:Get(...), because colon syntax adds the class as
                // an extra first argument. Nil passes the type test in any slot.
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TFUNCTION))
                {
                    string _url = LuaAPI.lua_tostring(L, 1);
                    // Lua functions in slots 2 and 3 are turned into C# delegates by the
                    // translator, so the C# side can invoke them later.
                    global::HttpModule.OnSuccessDelegate _success = translator.GetDelegate<global::HttpModule.OnSuccessDelegate>(L, 2);
                    global::HttpModule.OnSuccessDelegate _fail = translator.GetDelegate<global::HttpModule.OnSuccessDelegate>(L, 3);
                    
                    global::HttpModule.Get( _url, _success, _fail );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // This point is reached only when the count or type check fails; an exception inside
            // the call takes the catch path instead.
            return LuaAPI.luaL_error(L, "invalid arguments to HttpModule.Get!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_HttpGet_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

                int gen_param_count = LuaAPI.lua_gettop(L);

                // HttpGet applies the same count and type checks as Get, only written in a
                // different order.
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING || LuaAPI.lua_isnil(L, 1))&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION || LuaAPI.lua_isnil(L, 2))&&( LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3)== LuaTypes.LUA_TFUNCTION))
                {
                    string _url = LuaAPI.lua_tostring(L, 1);
                    global::HttpModule.OnSuccessDelegate _success = translator.GetDelegate<global::HttpModule.OnSuccessDelegate>(L, 2);
                    global::HttpModule.OnSuccessDelegate _fail = translator.GetDelegate<global::HttpModule.OnSuccessDelegate>(L, 3);
                    
                    global::HttpModule.HttpGet( _url, _success, _fail );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to HttpModule.HttpGet!");
            
        }
        
		
		
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(global::HttpModule);
			// With zero counts and no RegisterFunc calls in between, HttpModule instances expose
			// no methods or fields to Lua.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
			
			Utils.BeginClassRegister(type, L, __CreateInstance, 3, 0, 0);
			// Entries under CLS_IDX go on the class table, so Lua calls them with dot syntax on
			// HttpModule rather than on an instance.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Get", _m_Get_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "HttpGet", _m_HttpGet_xlua_st_);
            
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
