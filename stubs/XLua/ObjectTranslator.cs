// Stand-in for the xLua runtime: ObjectTranslator, which moves values between C# and Lua and gives Lua the C# classes as CS.<full name>.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KeraLua;
using XLua.LuaDLL;
using KLua = KeraLua.Lua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
	public class ObjectTranslatorPool
	{
		public static readonly ObjectTranslatorPool Instance = new ObjectTranslatorPool();

		readonly Dictionary<IntPtr, ObjectTranslator> m_translators = new Dictionary<IntPtr, ObjectTranslator>();

		internal void Add(IntPtr L, ObjectTranslator translator)
		{
			m_translators[L] = translator;
		}

		internal void Remove(ObjectTranslator translator)
		{
			foreach (IntPtr L in m_translators.Where(kv => kv.Value == translator).Select(kv => kv.Key).ToList())
				m_translators.Remove(L);
		}

		/// <summary>The translator of L's state; a coroutine's thread finds its main thread's.</summary>
		public ObjectTranslator Find(IntPtr L)
		{
			ObjectTranslator translator;
			if (!m_translators.TryGetValue(L, out translator))
				m_translators.TryGetValue(KLua.FromIntPtr(L).MainThread.Handle, out translator);
			return translator;
		}
	}

	public class ObjectTranslator
	{
		// Every C# function reaches Lua through `call`, which gives back ok plus the results or false
		// plus a message; the Lua closure made by `fn` raises that message in Lua.
		const string Bootstrap = @"
local call = ...
local function check(ok, ...)
	if not ok then error((...), 0) end
	return ...
end
local function fn(id)
	return function(...) return check(call(id, ...)) end
end
local findtype = fn(0)
local function ns(path)
	return setmetatable({}, {__index = function(t, k)
		local name = path and path .. '.' .. k or k
		local v = findtype(name) or ns(name)
		rawset(t, k, v)
		return v
	end})
end
CS = ns()
function typeof(cls) return cls.UnderlyingSystemType end
return fn, function(t, k) return t[k] end";

		static readonly KeraLua.LuaFunction s_dispatch = Dispatch;

		static readonly Dictionary<Type, Func<LuaFunction, Delegate>> s_delegateMakers = new Dictionary<Type, Func<LuaFunction, Delegate>>();

		class Member
		{
			public int Method;
			public lua_CSFunction Get, Set;
		}

		readonly LuaEnv m_env;
		readonly List<lua_CSFunction> m_funcs = new List<lua_CSFunction>();
		readonly List<object> m_objects = new List<object>();
		readonly Stack<int> m_free = new Stack<int>();
		readonly Dictionary<object, int> m_objectIndex = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		readonly Dictionary<Type, Dictionary<string, lua_CSFunction>[]> m_wraps = new Dictionary<Type, Dictionary<string, lua_CSFunction>[]>();
		readonly Dictionary<(Type, string, bool), Member> m_members = new Dictionary<(Type, string, bool), Member>();
		readonly Dictionary<(IntPtr, Type), WeakReference<Delegate>> m_delegates = new Dictionary<(IntPtr, Type), WeakReference<Delegate>>();
		int m_prunedAt = 64;
		readonly int m_fnRef, m_objectMetaRef, m_classMetaRef, m_cacheRef;
		internal readonly int m_getRef;
		internal readonly ConcurrentQueue<int> m_released = new ConcurrentQueue<int>();

		internal ObjectTranslator(LuaEnv env, KLua L)
		{
			m_env = env;
			ObjectTranslatorPool.Instance.Add(L.Handle, this);
			m_funcs.Add(FindType);
			L.LoadString(Bootstrap, "xlua");
			L.PushCFunction(s_dispatch);
			L.PCall(1, 2, 0);
			m_getRef = L.Ref(LuaRegistry.Index);
			m_fnRef = L.Ref(LuaRegistry.Index);
			m_objectMetaRef = NewMetatable(L, ("__index", ObjectIndex), ("__newindex", ObjectNewIndex), ("__gc", Collect), ("__eq", Equal));
			m_classMetaRef = NewMetatable(L, ("__index", ClassIndex), ("__newindex", ClassNewIndex), ("__call", Construct));
			// Userdata by object index, weak, so that one C# object stays one userdata while Lua holds it.
			L.NewTable();
			L.NewTable();
			L.PushString("v");
			L.SetField(-2, "__mode");
			L.SetMetaTable(-2);
			m_cacheRef = L.Ref(LuaRegistry.Index);
		}

		int NewMetatable(KLua L, params (string, lua_CSFunction)[] methods)
		{
			L.NewTable();
			foreach ((string name, lua_CSFunction f) in methods)
			{
				PushFunction(L, f);
				L.SetField(-2, name);
			}
			return L.Ref(LuaRegistry.Index);
		}

		void PushFunction(KLua L, lua_CSFunction f)
		{
			L.RawGetInteger(LuaRegistry.Index, m_fnRef);
			L.PushInteger(m_funcs.Count);
			m_funcs.Add(f);
			L.PCall(1, 1, 0);
		}

		static int Dispatch(IntPtr L)
		{
			KLua lua = KLua.FromIntPtr(L);
			lua_CSFunction f = ObjectTranslatorPool.Instance.Find(L).m_funcs[(int)lua.ToInteger(1)];
			lua.Remove(1);
			string error;
			try
			{
				int n = f(L);
				if (n >= 0)
				{
					lua.PushBoolean(true);
					lua.Insert(-n - 1);
					return n + 1;
				}
				error = LuaAPI.s_error;
			}
			catch (Exception e)
			{
				error = "c# exception:" + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
			}
			lua.PushBoolean(false);
			lua.PushString(error);
			return 2;
		}

		internal LuaException PopError(KLua L, int top)
		{
			string message = L.ToString(-1, false);
			L.SetTop(top);
			return new LuaException(message);
		}

		/// <summary>Calls the function under the nargs values on top, protected; gives its results, as the types given if any.</summary>
		internal object[] Call(KLua L, int nargs, Type[] types)
		{
			int top = L.GetTop() - nargs - 1;
			int released;
			while (m_released.TryDequeue(out released))
				L.Unref(LuaRegistry.Index, released);
			if (L.PCall(nargs, -1, 0) != LuaStatus.OK)
				throw PopError(L, top);
			object[] results = new object[types == null ? L.GetTop() - top : types.Length];
			for (int i = 0; i < results.Length; i++)
			{
				Type type = types == null ? typeof(object) : types[i];
				results[i] = top + 1 + i <= L.GetTop() ? GetObject(L.Handle, top + 1 + i, type) : Default(type);
			}
			L.SetTop(top);
			return results;
		}

		static object Default(Type type)
		{
			return type.IsValueType ? Activator.CreateInstance(type) : null;
		}

		public void Push(IntPtr L, object o)
		{
			KLua lua = KLua.FromIntPtr(L);
			switch (o)
			{
				case null:
					lua.PushNil();
					return;
				case string s:
					lua.PushString(s);
					return;
				case bool b:
					lua.PushBoolean(b);
					return;
				case LuaBase r:
					r.Push(lua);
					return;
				case float or double or decimal:
					lua.PushNumber(Convert.ToDouble(o));
					return;
				case sbyte or byte or short or ushort or int or uint or long or ulong:
					lua.PushInteger(Convert.ToInt64(o));
					return;
			}
			PushObject(lua, o);
		}

		void PushObject(KLua L, object o)
		{
			bool byReference = !o.GetType().IsValueType;
			int index;
			L.RawGetInteger(LuaRegistry.Index, m_cacheRef);
			if (byReference && m_objectIndex.TryGetValue(o, out index))
			{
				if (L.RawGetInteger(-1, index) == LuaType.UserData)
				{
					L.Remove(-2);
					return;
				}
				L.Pop(1);
			}
			// A userdata Lua let go of may still wait for its __gc: the object then takes a new index.
			index = m_free.Count > 0 ? m_free.Pop() : m_objects.Count;
			if (index == m_objects.Count)
				m_objects.Add(o);
			else
				m_objects[index] = o;
			Marshal.WriteInt32(L.NewUserData(sizeof(int)), index);
			L.RawGetInteger(LuaRegistry.Index, m_objectMetaRef);
			L.SetMetaTable(-2);
			if (byReference)
			{
				m_objectIndex[o] = index;
				L.PushCopy(-1);
				L.RawSetInteger(-3, index);
			}
			L.Remove(-2);
		}

		int Collect(IntPtr L)
		{
			int index = Marshal.ReadInt32(KLua.FromIntPtr(L).ToUserData(1));
			object o = m_objects[index];
			int current;
			if (o != null && m_objectIndex.TryGetValue(o, out current) && current == index)
				m_objectIndex.Remove(o);
			m_objects[index] = null;
			m_free.Push(index);
			return 0;
		}

		/// <summary>The C# object of a userdata this translator made, else null.</summary>
		public object FastGetCSObj(IntPtr L, int idx)
		{
			KLua lua = KLua.FromIntPtr(L);
			if (lua.Type(idx) != LuaType.UserData || !lua.GetMetaTable(idx))
				return null;
			lua.RawGetInteger(LuaRegistry.Index, m_objectMetaRef);
			bool ours = lua.RawEqual(-1, -2);
			lua.Pop(2);
			return ours ? m_objects[Marshal.ReadInt32(lua.ToUserData(idx))] : null;
		}

		/// <summary>The Lua value at idx as a C# value of the type; null or default when it is not one.</summary>
		public object GetObject(IntPtr L, int idx, Type type)
		{
			KLua lua = KLua.FromIntPtr(L);
			Type t = Nullable.GetUnderlyingType(type) ?? type;
			switch (lua.Type(idx))
			{
				case LuaType.Number:
					object number = lua.IsInteger(idx) ? (object)lua.ToInteger(idx) : lua.ToNumber(idx);
					if (t.IsEnum)
						return Enum.ToObject(t, Convert.ToInt64(number));
					if (t.IsPrimitive || t == typeof(decimal))
						return Convert.ChangeType(number, t);
					if (t == typeof(object))
						return number;
					break;
				case LuaType.String:
					if (t.IsAssignableFrom(typeof(string)))
						return lua.ToString(idx, false);
					break;
				case LuaType.Boolean:
					if (t.IsAssignableFrom(typeof(bool)))
						return lua.ToBoolean(idx);
					break;
				case LuaType.Table:
					if (t.IsAssignableFrom(typeof(LuaTable)))
						return new LuaTable(Ref(lua, idx), m_env);
					// As xLua: a sequence for an array parameter or field, element by element.
					if (t.IsArray)
					{
						int table = lua.AbsIndex(idx);
						Array array = Array.CreateInstance(t.GetElementType(), lua.RawLen(table));
						for (int i = 0; i < array.Length; i++)
						{
							lua.RawGetInteger(table, i + 1);
							array.SetValue(GetObject(L, -1, t.GetElementType()), i);
							lua.Pop(1);
						}
						return array;
					}
					// A fixed-size buffer ([InlineArray]) likewise, as many elements as it holds.
					InlineArrayAttribute inline = t.GetCustomAttribute<InlineArrayAttribute>();
					if (inline != null)
					{
						Type element = t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic)[0].FieldType;
						Array items = (Array)GetObject(L, idx, element.MakeArrayType());
						object buffer = Default(t);
						for (int i = 0; i < Math.Min(items.Length, inline.Length); i++)
							Packed(buffer, i * Marshal.SizeOf(element), element, items.GetValue(i));
						return buffer;
					}
					break;
				case LuaType.Function:
					if (t.IsAssignableFrom(typeof(LuaFunction)))
						return new LuaFunction(Ref(lua, idx), m_env);
					if (typeof(Delegate).IsAssignableFrom(t))
						return DelegateOf(lua, idx, t);
					break;
				case LuaType.UserData:
					object o = FastGetCSObj(L, idx);
					if (t.IsInstanceOfType(o))
						return o;
					break;
			}
			return Default(type);
		}

		/// <summary>
		/// One delegate of a type for a Lua function while both live, so that C# can remove a handler
		/// Lua added. A live delegate holds its function, so the function's address stays its own.
		/// </summary>
		Delegate DelegateOf(KLua L, int idx, Type type)
		{
			(IntPtr, Type) key = (L.ToPointer(idx), type);
			WeakReference<Delegate> weak;
			Delegate d;
			if (m_delegates.TryGetValue(key, out weak) && weak.TryGetTarget(out d))
				return d;
			// Entries whose delegate is gone are dropped now and then, so that the map grows only with live ones.
			if (m_delegates.Count >= m_prunedAt)
			{
				foreach ((IntPtr, Type) dead in m_delegates.Where(kv => !kv.Value.TryGetTarget(out _)).Select(kv => kv.Key).ToList())
					m_delegates.Remove(dead);
				m_prunedAt = 2 * m_delegates.Count + 64;
			}
			d = DelegateMaker(type)(new LuaFunction(Ref(L, idx), m_env));
			m_delegates[key] = new WeakReference<Delegate>(d);
			return d;
		}

		static int Ref(KLua L, int idx)
		{
			L.PushCopy(idx);
			return L.Ref(LuaRegistry.Index);
		}

		public void Get<T>(IntPtr L, int idx, out T v)
		{
			v = (T)GetObject(L, idx, typeof(T));
		}

		public void PushUnityEngineVector2(IntPtr L, UnityEngine.Vector2 v)
		{
			Push(L, v);
		}

		public void PushUnityEngineVector4(IntPtr L, UnityEngine.Vector4 v)
		{
			Push(L, v);
		}

		public T GetDelegate<T>(IntPtr L, int idx) where T : class
		{
			return (T)GetObject(L, idx, typeof(T));
		}

		public bool Assignable<T>(IntPtr L, int idx)
		{
			return Assignable(L, idx, typeof(T));
		}

		bool Assignable(IntPtr L, int idx, Type type)
		{
			KLua lua = KLua.FromIntPtr(L);
			Type t = Nullable.GetUnderlyingType(type) ?? type;
			switch (lua.Type(idx))
			{
				case LuaType.None:
				case LuaType.Nil:
					return !type.IsValueType || t != type;
				case LuaType.Number:
					// A number with a fraction fits only a floating-point parameter (or object).
					return (t.IsPrimitive && t != typeof(bool) || t.IsEnum || t == typeof(decimal) || t == typeof(object))
						&& (lua.IsInteger(idx) || lua.ToNumber(idx) % 1 == 0 || t == typeof(double) || t == typeof(float) || t == typeof(decimal) || t == typeof(object));
				case LuaType.String:
					return t.IsAssignableFrom(typeof(string));
				case LuaType.Boolean:
					return t.IsAssignableFrom(typeof(bool));
				case LuaType.Table:
					return t.IsAssignableFrom(typeof(LuaTable)) || t.IsArray;
				case LuaType.Function:
					return t.IsAssignableFrom(typeof(LuaFunction)) || typeof(Delegate).IsAssignableFrom(t);
				case LuaType.UserData:
					return t.IsInstanceOfType(FastGetCSObj(L, idx));
			}
			return false;
		}

		/// <summary>
		/// Builds, once for each delegate type, what turns a Lua function into that delegate: its
		/// arguments go to the function, and its results give the return value, then each out
		/// parameter in order.
		/// </summary>
		static Func<LuaFunction, Delegate> DelegateMaker(Type type)
		{
			lock (s_delegateMakers)
			{
				Func<LuaFunction, Delegate> maker;
				if (s_delegateMakers.TryGetValue(type, out maker))
					return maker;
				MethodInfo invoke = type.GetMethod("Invoke");
				ParameterExpression function = Expression.Parameter(typeof(LuaFunction));
				ParameterExpression[] ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
				ParameterExpression[] outs = ps.Where(p => p.IsByRef).ToArray();
				bool returns = invoke.ReturnType != typeof(void);
				Type[] types = (returns ? new[] { invoke.ReturnType } : new Type[0]).Concat(outs.Select(p => p.Type)).ToArray();
				ParameterExpression results = Expression.Variable(typeof(object[]));
				List<Expression> body = new List<Expression>
				{
					Expression.Assign(results, Expression.Call(function, typeof(LuaFunction).GetMethod("Call", new[] { typeof(object[]), typeof(Type[]) }),
						Expression.NewArrayInit(typeof(object), ps.Where(p => !p.IsByRef).Select(p => Expression.Convert(p, typeof(object)))),
						Expression.Constant(types)))
				};
				for (int i = 0; i < outs.Length; i++)
					body.Add(Expression.Assign(outs[i], Expression.Convert(Expression.ArrayIndex(results, Expression.Constant(types.Length - outs.Length + i)), outs[i].Type)));
				if (returns)
					body.Add(Expression.Convert(Expression.ArrayIndex(results, Expression.Constant(0)), invoke.ReturnType));
				else
					body.Add(Expression.Empty());
				LambdaExpression call = Expression.Lambda(type, Expression.Block(invoke.ReturnType, new[] { results }, body), ps);
				return s_delegateMakers[type] = Expression.Lambda<Func<LuaFunction, Delegate>>(call, function).Compile();
			}
		}

		internal Dictionary<string, lua_CSFunction>[] WrapOf(Type type)
		{
			Dictionary<string, lua_CSFunction>[] lists;
			if (!m_wraps.TryGetValue(type, out lists) || lists == null)
				m_wraps[type] = lists = Enumerable.Range(0, Utils.CLS_SETTER_IDX + 1).Select(i => new Dictionary<string, lua_CSFunction>()).ToArray();
			return lists;
		}

		/// <summary>The function a generated wrap (XLua.CSObjectWrap.&lt;name without dots&gt;Wrap) registered for the type or a base type.</summary>
		lua_CSFunction Wrapped(IntPtr L, Type type, int idx, string name)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				Dictionary<string, lua_CSFunction>[] lists;
				if (!m_wraps.TryGetValue(t, out lists))
				{
					m_wraps[t] = null;
					Type wrap = typeof(ObjectTranslator).Assembly.GetType("XLua.CSObjectWrap." + t.FullName?.Replace(".", "").Replace("+", "") + "Wrap");
					wrap?.GetMethod("__Register")?.Invoke(null, new object[] { L });
					lists = m_wraps[t];
				}
				lua_CSFunction f;
				if (lists != null && lists[idx].TryGetValue(name, out f))
					return f;
			}
			return null;
		}

		/// <summary>A member by name: a method as a Lua function, or a getter and setter; wraps first, else reflection.</summary>
		Member GetMember(IntPtr L, Type type, string name, bool isStatic)
		{
			Member m;
			if (m_members.TryGetValue((type, name, isStatic), out m))
				return m;
			m = m_members[(type, name, isStatic)] = new Member();
			BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
			lua_CSFunction method = Wrapped(L, type, isStatic ? Utils.CLS_IDX : Utils.METHOD_IDX, name);
			MethodBase[] methods = Array.FindAll(type.GetMethods(flags), x => x.Name == name && !x.ContainsGenericParameters);
			if (method == null && methods.Length > 0)
				method = l => Invoke(l, methods, isStatic ? 1 : 2);
			if (method != null)
			{
				KLua lua = KLua.FromIntPtr(L);
				PushFunction(lua, method);
				m.Method = lua.Ref(LuaRegistry.Index);
				return m;
			}
			m.Get = Wrapped(L, type, isStatic ? Utils.CLS_GETTER_IDX : Utils.GETTER_IDX, name);
			m.Set = Wrapped(L, type, isStatic ? Utils.CLS_SETTER_IDX : Utils.SETTER_IDX, name);
			FieldInfo field = Array.Find(type.GetFields(flags), x => x.Name == name);
			PropertyInfo property = Array.Find(type.GetProperties(flags), x => x.Name == name && x.GetIndexParameters().Length == 0);
			if (m.Get != null || m.Set != null || field == null && property == null)
				return m;
			// A getter finds its object at 1; a setter its object at 1 and the value at 2, or for a static member the value at 1.
			Func<IntPtr, object> self = l => isStatic ? null : FastGetCSObj(l, 1);
			Type valueType = field != null ? field.FieldType : property.PropertyType;
			// FieldInfo reads and writes a field with aligned loads and stores, which fault on arm64
			// where a packed struct's field is misaligned: such a field is copied by its bytes.
			IntPtr packed = field != null && !isStatic && type.StructLayoutAttribute?.Pack == 1 ? Marshal.OffsetOf(type, name) : -1;
			// Lua reaches public members only: a property's private getter or setter stays out of reach.
			if (field != null || property.GetGetMethod() != null)
				m.Get = l =>
				{
					Push(l, packed >= 0 ? Packed(self(l), packed, valueType, null) : field != null ? field.GetValue(self(l)) : property.GetValue(self(l)));
					return 1;
				};
			if (field != null || property.GetSetMethod() != null)
				m.Set = l =>
				{
					object value = GetObject(l, isStatic ? 1 : 2, valueType);
					if (packed >= 0)
						Packed(self(l), packed, valueType, value);
					else if (field != null)
						field.SetValue(self(l), value);
					else
						property.SetValue(self(l), value);
					return 0;
				};
			return m;
		}

		/// <summary>The value of the type at offset in a boxed struct, written first unless value is null.</summary>
		static object Packed(object box, IntPtr offset, Type type, object value)
		{
			GCHandle pin = GCHandle.Alloc(box, GCHandleType.Pinned);
			IntPtr at = pin.AddrOfPinnedObject() + offset;
			if (value != null)
				Marshal.StructureToPtr(value, at, false);
			value = Marshal.PtrToStructure(at, type);
			pin.Free();
			return value;
		}

		/// <summary>
		/// Calls the overload the Lua arguments from index first fit best, a params parameter taking
		/// the loose values left; pushes the result, then the out and ref values.
		/// </summary>
		int Invoke(IntPtr L, MethodBase[] methods, int first)
		{
			int given = LuaAPI.lua_gettop(L) - first + 1;
			MethodBase m = null;
			bool expand = false;
			int best = int.MaxValue;
			foreach (MethodBase candidate in methods)
			{
				for (int form = 0; form < 2; form++)
				{
					int cost = Fit(L, candidate.GetParameters(), first, given, form == 1);
					if (cost >= 0 && cost < best)
					{
						m = candidate;
						expand = form == 1;
						best = cost;
					}
				}
			}
			if (m == null)
				return LuaAPI.luaL_error(L, "invalid arguments to " + (methods.Length > 0 ? methods[0].DeclaringType + "." + methods[0].Name : "a constructor"));
			ParameterInfo[] ps = m.GetParameters();
			object[] args = new object[ps.Length];
			for (int i = 0, j = 0; i < ps.Length; i++)
			{
				if (ps[i].IsOut)
					continue;
				Type type = ElementType(ps[i].ParameterType);
				if (expand && i == ps.Length - 1)
				{
					Array rest = Array.CreateInstance(type.GetElementType(), Math.Max(given - j, 0));
					for (int k = 0; k < rest.Length; k++)
						rest.SetValue(GetObject(L, first + j + k, type.GetElementType()), k);
					args[i] = rest;
				}
				else
					args[i] = j < given ? GetObject(L, first + j, type) : ps[i].HasDefaultValue ? ps[i].DefaultValue : Array.CreateInstance(type.GetElementType(), 0);
				j++;
			}
			object result = m is ConstructorInfo c ? c.Invoke(args) : m.Invoke(m.IsStatic ? null : FastGetCSObj(L, 1), args);
			int n = 0;
			if (!(m is MethodInfo info && info.ReturnType == typeof(void)))
			{
				Push(L, result);
				n++;
			}
			for (int i = 0; i < ps.Length; i++)
			{
				if (ps[i].ParameterType.IsByRef)
				{
					Push(L, args[i]);
					n++;
				}
			}
			return n;
		}

		/// <summary>
		/// How far the arguments are from the parameters, summed, or -1 if they don't fit. Expanded,
		/// a params parameter takes the loose values left, ranked after the plain form.
		/// </summary>
		int Fit(IntPtr L, ParameterInfo[] ps, int first, int given, bool expanded)
		{
			ParameterInfo[] ins = Array.FindAll(ps, p => !p.IsOut);
			Func<ParameterInfo, bool> optional = p => p.HasDefaultValue || p.IsDefined(typeof(ParamArrayAttribute));
			if (expanded && (ins.Length == 0 || !ins[ins.Length - 1].IsDefined(typeof(ParamArrayAttribute))))
				return -1;
			if (given > ins.Length && !expanded || given < ins.Count(p => !optional(p)))
				return -1;
			int cost = expanded ? 1 : 0;
			for (int i = 0; i < given; i++)
			{
				Type type = ElementType(ins[Math.Min(i, ins.Length - 1)].ParameterType);
				if (expanded && i >= ins.Length - 1)
					type = type.GetElementType();
				if (!Assignable(L, first + i, type))
					return -1;
				cost += 2 * Distance(KLua.FromIntPtr(L), first + i, type);
			}
			return cost;
		}

		/// <summary>
		/// How far a type is from the Lua value at idx that it fits, 0 the nearest: an integer is
		/// nearest a long, a number with a fraction a double, and object is farthest from anything.
		/// </summary>
		static int Distance(KLua L, int idx, Type type)
		{
			Type t = Nullable.GetUnderlyingType(type) ?? type;
			if (t == typeof(object))
				return 6;
			if (L.Type(idx) != LuaType.Number)
				return 0;
			int floating = t == typeof(double) ? 0 : t == typeof(float) ? 1 : t == typeof(decimal) ? 2 : -1;
			if (L.IsInteger(idx))
				return floating >= 0 ? 3 + floating : t == typeof(long) ? 0 : t == typeof(int) ? 1 : 2;
			return floating >= 0 ? floating : 3;
		}

		static Type ElementType(Type type)
		{
			return type.IsByRef ? type.GetElementType() : type;
		}

		int ObjectIndex(IntPtr L)
		{
			object o = FastGetCSObj(L, 1);
			if (o is IList list && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
			{
				Push(L, list[LuaAPI.xlua_tointeger(L, 2)]);
				return 1;
			}
			return Index(L, o.GetType(), LuaAPI.lua_tostring(L, 2), false);
		}

		int ClassIndex(IntPtr L)
		{
			return Index(L, ClassType(L), LuaAPI.lua_tostring(L, 2), true);
		}

		int Index(IntPtr L, Type type, string name, bool isStatic)
		{
			Member m = GetMember(L, type, name, isStatic);
			if (m.Method != 0)
			{
				KLua.FromIntPtr(L).RawGetInteger(LuaRegistry.Index, m.Method);
				return 1;
			}
			if (m.Get != null)
				return m.Get(L);
			// A class table also gives its public nested types, as CS.Outer.Inner.
			Type nested = isStatic ? type.GetNestedType(name) : null;
			if (nested != null)
				return PushClass(L, nested);
			KLua.FromIntPtr(L).PushNil();
			return 1;
		}

		int ObjectNewIndex(IntPtr L)
		{
			Type type = FastGetCSObj(L, 1).GetType();
			return NewIndex(L, type, false, 2);
		}

		int ClassNewIndex(IntPtr L)
		{
			Type type = ClassType(L);
			KLua.FromIntPtr(L).Remove(1);
			return NewIndex(L, type, true, 1);
		}

		/// <summary>Sets the member named at index key, dropping the name so that the setter finds the value where it looks.</summary>
		int NewIndex(IntPtr L, Type type, bool isStatic, int key)
		{
			string name = LuaAPI.lua_tostring(L, key);
			Member m = GetMember(L, type, name, isStatic);
			if (m.Set == null)
				return LuaAPI.luaL_error(L, "no settable member " + name + " in " + type);
			KLua.FromIntPtr(L).Remove(key);
			return m.Set(L);
		}

		int Equal(IntPtr L)
		{
			LuaAPI.lua_pushboolean(L, Equals(FastGetCSObj(L, 1), FastGetCSObj(L, 2)));
			return 1;
		}

		/// <summary>
		/// Calling a class table makes an instance: the wrap's creator, else a public constructor; a struct
		/// called with no arguments, which has no such constructor, gives its default value.
		/// </summary>
		int Construct(IntPtr L)
		{
			Type type = ClassType(L);
			lua_CSFunction creator = Wrapped(L, type, Utils.CLS_IDX, "__CreateInstance");
			if (creator != null)
				return creator(L);
			if (type.IsValueType && LuaAPI.lua_gettop(L) == 1)
			{
				Push(L, Activator.CreateInstance(type));
				return 1;
			}
			return Invoke(L, type.GetConstructors(), 2);
		}

		Type ClassType(IntPtr L)
		{
			KLua lua = KLua.FromIntPtr(L);
			lua.PushString("UnderlyingSystemType");
			lua.RawGet(1);
			Type type = (Type)FastGetCSObj(L, -1);
			lua.Pop(1);
			return type;
		}

		/// <summary>CS's namespaces look a full name up here: the class table of that type, or nil.</summary>
		int FindType(IntPtr L)
		{
			string name = LuaAPI.lua_tostring(L, 1);
			KLua lua = KLua.FromIntPtr(L);
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
			if (type == null)
			{
				lua.PushNil();
				return 1;
			}
			return PushClass(L, type);
		}

		int PushClass(IntPtr L, Type type)
		{
			KLua lua = KLua.FromIntPtr(L);
			lua.NewTable();
			Push(L, type);
			lua.SetField(-2, "UnderlyingSystemType");
			lua.RawGetInteger(LuaRegistry.Index, m_classMetaRef);
			lua.SetMetaTable(-2);
			return 1;
		}
	}
}
