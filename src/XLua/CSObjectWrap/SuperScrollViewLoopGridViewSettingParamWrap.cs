/*
 * Exposes SuperScrollView.LoopGridViewSettingParam to Lua through xLua, with a constructor
 * callable from Lua and read and write access to five of its fields. __Register builds two tables
 * for a Lua state: the instance metatable, holding five getters and five setters, and the class
 * table, whose constructor is __CreateInstance. Each callback looks up the ObjectTranslator bound
 * to the state and reads the target object from stack slot 1. Setters also read the new value from
 * slot 2, and getters push exactly one result. A C# exception is caught and turned into a Lua
 * error carrying the exception text, so the Lua caller sees the failure as an ordinary error.
 */
using System;
using XLua;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public class SuperScrollViewLoopGridViewSettingParamWrap 
    {
        /// <summary>
        /// The order of steps matters: BeginObjectRegister, then the getter and setter
        /// registrations, then EndObjectRegister, and only after that the class table between
        /// BeginClassRegister and EndClassRegister. The two 5 arguments to BeginObjectRegister
        /// match the five getter and five setter registrations below.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(SuperScrollView.LoopGridViewSettingParam);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 5, 5);
			
			
			
			
			// __CreateInstance is registered here under CLS_IDX and is also handed to
			// BeginClassRegister as the class constructor.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CreateInstance", __CreateInstance);
			// Each registered name is the exact Lua field name, so reading obj.mItemSize in Lua
			// dispatches to _g_get_mItemSize with obj in slot 1.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "mItemSize", _g_get_mItemSize);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mPadding", _g_get_mPadding);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mItemPadding", _g_get_mItemPadding);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGridFixedType", _g_get_mGridFixedType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mFixedRowOrColumnCount", _g_get_mFixedRowOrColumnCount);
            
			// Setters reuse the same names, so obj.mPadding = v in Lua reaches _s_set_mPadding
			// with obj in slot 1 and v in slot 2.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mItemSize", _s_set_mItemSize);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mPadding", _s_set_mPadding);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mItemPadding", _s_set_mItemPadding);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGridFixedType", _s_set_mGridFixedType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mFixedRowOrColumnCount", _s_set_mFixedRowOrColumnCount);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // No static members are registered between BeginClassRegister and EndClassRegister, so
		    // the class table offers only the constructor.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Chooses a constructor overload by stack size and slot types. The class table takes slot
        /// 1, so a Lua call with three arguments gives a top of 4, and a call with eight arguments
        /// gives 9.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                // Four stack slots: the class table in slot 1, then the size provider, padding and
                // item padding in slots 2 to 4.
                if(gen_param_count == 4 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TUSERDATA && translator.Assignable<SuperScrollView.LoopGridViewItemSizeProvider>(L, 2) && LuaTypes.LUA_TUSERDATA == LuaAPI.lua_type(L, 3) && LuaTypes.LUA_TUSERDATA == LuaAPI.lua_type(L, 4))
                {
                    // Slot 2 has already been checked as assignable to
                    // LoopGridViewItemSizeProvider. Slots 3 and 4 were only checked to be
                    // userdata, so their conversion to Vector4 and Vector2 happens here in Get.
                    SuperScrollView.LoopGridViewItemSizeProvider _itemSizeProviderIns;translator.Get(L, 2, out _itemSizeProviderIns);
                    UnityEngine.Vector4 _padding;translator.Get(L, 3, out _padding);
                    UnityEngine.Vector2 _itemPadding;translator.Get(L, 4, out _itemPadding);
                    SuperScrollView.LoopGridViewSettingParam __cl_gen_ret = new SuperScrollView.LoopGridViewSettingParam(_itemSizeProviderIns, _padding, _itemPadding);
                    // Push wraps the new object for Lua, and returning 1 tells Lua that one result
                    // sits on the stack.
                    translator.Push(L, __cl_gen_ret);
                    
                    return 1;
                }
                // Eight numbers follow the class table, in this order: item width, item height,
                // left, right, top and bottom padding, then item padding X and Y. For example,
                // C(100, 50, 0, 0, 0, 0, 5, 5) gives a top of 9. Standard lua_isnumber also
                // accepts strings that convert to numbers.
                if(gen_param_count == 9 && LuaAPI.lua_isnumber(L, 2) && LuaAPI.lua_isnumber(L, 3) && LuaAPI.lua_isnumber(L, 4) && LuaAPI.lua_isnumber(L, 5) && LuaAPI.lua_isnumber(L, 6) && LuaAPI.lua_isnumber(L, 7) && LuaAPI.lua_isnumber(L, 8) && LuaAPI.lua_isnumber(L, 9))
                {
                    // lua_tonumber returns a double, and the cast to float rounds it. For example,
                    // 0.1 is stored as the nearest float.
                    float _itemWidth = (float)LuaAPI.lua_tonumber(L, 2);
                    float _itemHeight = (float)LuaAPI.lua_tonumber(L, 3);
                    float _paddingLeft = (float)LuaAPI.lua_tonumber(L, 4);
                    float _paddingRight = (float)LuaAPI.lua_tonumber(L, 5);
                    float _paddingTop = (float)LuaAPI.lua_tonumber(L, 6);
                    float _paddingBottom = (float)LuaAPI.lua_tonumber(L, 7);
                    float _itemPaddingX = (float)LuaAPI.lua_tonumber(L, 8);
                    float _itemPaddingY = (float)LuaAPI.lua_tonumber(L, 9);
                    SuperScrollView.LoopGridViewSettingParam __cl_gen_ret = new SuperScrollView.LoopGridViewSettingParam(_itemWidth, _itemHeight, _paddingLeft, _paddingRight, _paddingTop, _paddingBottom, _itemPaddingX, _itemPaddingY);
                    translator.Push(L, __cl_gen_ret);
                    
                    return 1;
                }
                // Any other count or mix of types falls through to this error; no default overload
                // is chosen. Examples are three numbers, or a table in slot 2.
                return LuaAPI.luaL_error(L, "invalid arguments to SuperScrollView.LoopGridViewSettingParam.LoopGridViewSettingParam!");
            } catch(System.Exception __gen_e) {
                // luaL_error raises the Lua error, and its return value only satisfies the int
                // signature of the callback.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        /// <summary>
        /// Vector2 is a struct, so Lua receives a copy. Changing the copy's x in Lua leaves
        /// mItemSize unchanged until the vector is assigned back through the setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mItemSize(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SuperScrollView.LoopGridViewSettingParam gen_to_be_invoked = (SuperScrollView.LoopGridViewSettingParam)translator.FastGetCSObj(L, 1);
                
			        translator.PushUnityEngineVector2(L, gen_to_be_invoked.mItemSize);
                    
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c#exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mPadding(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SuperScrollView.LoopGridViewSettingParam gen_to_be_invoked = (SuperScrollView.LoopGridViewSettingParam)translator.FastGetCSObj(L, 1);
                
			        // Same copy rule as mItemSize: the Vector4 pushed here is detached from the
			        // field.
			        translator.PushUnityEngineVector4(L, gen_to_be_invoked.mPadding);
                    
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c#exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mItemPadding(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SuperScrollView.LoopGridViewSettingParam gen_to_be_invoked = (SuperScrollView.LoopGridViewSettingParam)translator.FastGetCSObj(L, 1);
                
			        translator.PushUnityEngineVector2(L, gen_to_be_invoked.mItemPadding);
                    
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c#exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mGridFixedType(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SuperScrollView.LoopGridViewSettingParam gen_to_be_invoked = (SuperScrollView.LoopGridViewSettingParam)translator.FastGetCSObj(L, 1);
                
			        // mGridFixedType is a GridFixedType value and is pushed through the generic
			        // Push, not through a vector-specific helper.
			        translator.Push(L, gen_to_be_invoked.mGridFixedType);
                    
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c#exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mFixedRowOrColumnCount(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SuperScrollView.LoopGridViewSettingParam gen_to_be_invoked = (SuperScrollView.LoopGridViewSettingParam)translator.FastGetCSObj(L, 1);
                
			        // The int field is pushed as a Lua integer, so Lua sees 3 and not 3.0.
			        LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mFixedRowOrColumnCount);
                    
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c#exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// A setter leaves no results on success, so it returns 0 after the try block. On failure
        /// it returns through luaL_error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mItemSize(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SuperScrollView.LoopGridViewSettingParam gen_to_be_invoked = (SuperScrollView.LoopGridViewSettingParam)translator.FastGetCSObj(L, 1);
                // Get converts whatever is in slot 2 into a Vector2. Because the struct is
                // assigned whole, both components are replaced together.
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.mItemSize = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c#exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mPadding(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SuperScrollView.LoopGridViewSettingParam gen_to_be_invoked = (SuperScrollView.LoopGridViewSettingParam)translator.FastGetCSObj(L, 1);
                // mPadding is replaced as a whole Vector4, so a caller changing one side must pass
                // all four components.
                UnityEngine.Vector4 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.mPadding = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c#exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mItemPadding(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SuperScrollView.LoopGridViewSettingParam gen_to_be_invoked = (SuperScrollView.LoopGridViewSettingParam)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				// The whole Vector2 is replaced here, as in the mItemSize setter.
				gen_to_be_invoked.mItemPadding = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c#exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mGridFixedType(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SuperScrollView.LoopGridViewSettingParam gen_to_be_invoked = (SuperScrollView.LoopGridViewSettingParam)translator.FastGetCSObj(L, 1);
                // Get converts slot 2 into a GridFixedType before the assignment.
                SuperScrollView.GridFixedType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.mGridFixedType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c#exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mFixedRowOrColumnCount(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SuperScrollView.LoopGridViewSettingParam gen_to_be_invoked = (SuperScrollView.LoopGridViewSettingParam)translator.FastGetCSObj(L, 1);
                // Nothing here checks the range, so zero or negative counts reach
                // mFixedRowOrColumnCount unchanged.
                int gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.mFixedRowOrColumnCount = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c#exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
