/*C#CODE*/
using System;

namespace Zenletia.JLCA
{
	/// <summary>
	/// Summary description for DotNetClass.
	/// </summary>
	internal class DotNetClass: IClassInfo, IAbstract
	{
		/// <summary>
		/// Every query below reads this reflected type. Only the constructor assigns it, so a
		/// DotNetClass always describes one fixed type.
		/// </summary>
		private Type m_Type;
		public DotNetClass(Type t) { m_Type = t; }

		public string GetCompleteName() { return m_Type.FullName; }
		public bool IsAbstract() { return m_Type.IsAbstract; }
		public bool IsAnsiClass() { return m_Type.IsAnsiClass; }
		public bool IsArray() { return m_Type.IsArray; }
		public bool IsClass() { return m_Type.IsClass; }
		public bool IsComObject() { return m_Type.IsCOMObject; }
		public bool IsEnum() { return m_Type.IsEnum; }  
		public bool IsImport() { return m_Type.IsImport; }
		public bool IsInterface() { return m_Type.IsInterface; }
		public bool IsPointer() { return m_Type.IsPointer; }
		public bool IsPrimitive() { return m_Type.IsPrimitive; }
		public bool IsPublic() { return m_Type.IsPublic; }
		public bool IsSealed() { return m_Type.IsSealed; }
		/// <summary>
		/// Reads the nested-private flag, so any top-level type reports false here whatever its
		/// visibility.
		/// </summary>
		public bool IsPrivate() { return m_Type.IsNestedPrivate; }
		/// <summary>
		/// Same answer as IsSealed; both read the sealed flag.
		/// </summary>
		public bool IsFinal() { return m_Type.IsSealed; }
		public bool IsSerializable() { return m_Type.IsSerializable; }
		public bool IsUnicodeClass() { return m_Type.IsUnicodeClass; }
		public bool IsValueType() { return m_Type.IsValueType; }
		public string GetName() { return m_Type.Name; }
		public string GetNameSpace() { return m_Type.Namespace; }
		/// <summary>
		/// Value types other than enums count as structs, so System.Int32 and System.DateTime give
		/// true while System.DayOfWeek gives false.
		/// </summary>
		public bool IsStruct() { return (m_Type.IsValueType && !m_Type.IsEnum);}
		/// <summary>
		/// Null for a type with no base type: interfaces and System.Object.
		/// </summary>
		public string GetSuperClass() { return m_Type.BaseType == null ? null : m_Type.BaseType.FullName; }
		/// <summary>
		/// Type.GetProperty with only a name searches public instance and static properties,
		/// inherited ones included, case-sensitively. No match gives null instead of a wrapper.
		/// </summary>
		public IPropertyInfo GetProperty(string FieldName) 
		{
			System.Reflection.PropertyInfo info = m_Type.GetProperty(FieldName);
			if(info != null)
				return new DotNetProperty(info);
			return null;
		}
		/// <summary>
		/// Exact keeps the match case-sensitive; when it is false IgnoreCase is added, so "length"
		/// finds String.Length only with Exact false. Both cases search public instance and static
		/// members only.
		/// </summary>
		public IPropertyInfo GetPropertyExact(string FieldName, bool Exact) 
		{
			System.Reflection.PropertyInfo info;
			if(Exact)
				info = m_Type.GetProperty(FieldName, System.Reflection.BindingFlags.Public|System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Static);
			else
				info = m_Type.GetProperty(FieldName, System.Reflection.BindingFlags.Public|System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Static|System.Reflection.BindingFlags.IgnoreCase);
			if(info != null)
				return new DotNetProperty(info);
			return null;
		}		
		/// <summary>
		/// An empty property set comes back as null, not as an empty array, so callers must check
		/// for null before reading Length.
		/// </summary>
		public IPropertyInfo[] GetProperties() 
		{
			System.Reflection.PropertyInfo[] info = m_Type.GetProperties();
			if((info != null)&&(info.Length>0))
			{
				IPropertyInfo[] Props = new IPropertyInfo[info.Length];
				// One wrapper per property in reflection order, each created without a class
				// handle.
				for(int i=0; i!=info.Length; i++)
					Props[i] = new DotNetProperty(info[i]);
				return Props;
			}
			return null;
		}
		public IFieldInfo GetField(string FieldName) 
		{
			System.Reflection.FieldInfo info = m_Type.GetField(FieldName);
			if(info != null)
				return new DotNetField(info);
			return null;
		}
		/// <summary>
		/// Same rule as GetPropertyExact: Exact decides whether IgnoreCase is added to the public
		/// instance and static search.
		/// </summary>
		public IFieldInfo GetFieldExact(string FieldName, bool Exact) 
		{
			System.Reflection.FieldInfo info;
			if(Exact)
				info = m_Type.GetField(FieldName, System.Reflection.BindingFlags.Public|System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Static);
			else
				info = m_Type.GetField(FieldName, System.Reflection.BindingFlags.Public|System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Static|System.Reflection.BindingFlags.IgnoreCase);
			if(info != null)
				return new DotNetField(info);
			return null;
		}
		/// <summary>
		/// Like GetProperties, a type with no public fields yields null rather than an empty array.
		/// </summary>
		public IFieldInfo[] GetFields() 
		{
			System.Reflection.FieldInfo[] info = m_Type.GetFields();
			if((info != null)&&(info.Length>0))
			{
				IFieldInfo[] Fields = new IFieldInfo[info.Length];
				for(int i=0; i!=info.Length; i++)
					Fields[i] = new DotNetField(info[i]);
				return Fields;
			}
			return null;
		}
		/// <summary>
		/// Counts the same public fields that GetFields wraps, but gives 0 where GetFields gives
		/// null.
		/// </summary>
		public int GetFieldCount() 
		{
			return m_Type.GetFields().Length;
		}

		/// <summary>
		/// Lists the full names of every interface the type implements, inherited ones included.
		/// Unlike the other lists, an empty result is a zero-length array and not null.
		/// </summary>
		public string[] GetImplements() 
		{
			Type[] intf = m_Type.GetInterfaces();
			string[] retval = new string[intf.Length];
			for(int i=0; i!=intf.Length; i++)
				retval[i] = intf[i].FullName;
			return retval;
		}

		/// <summary>
		/// Counts space-separated tokens as spaces plus one: "System.String System.Int32" gives 2,
		/// while null or "" gives 0. Each loop pass counts one token and then moves just past the
		/// next space.
		/// </summary>
		internal int ParamNum(string Params)
		{
			int nums = 0;
			if((Params != null) && (Params != ""))
			{
				int start =0;
				while(start != -1)
				{
					nums++;
					start = Params.IndexOf(" ", start);
					if(start !=-1)
						start++;
				}
			}
			return nums;
		}
		/// <summary>
		/// Turns a space-separated list of full type names into Type objects, resolving each one
		/// through the shared SymbolTableDotNet.instance, which must already exist. Null or ""
		/// gives a zero-length array, and if any name fails to resolve the whole result is null.
		/// </summary>
		internal Type[] GetParamsArray(string Params)
		{
			Type[] retvals = new Type[ParamNum(Params)];
			int start =0;
			string param = null;
			DotNetClass c;
			int i = 0;
			// Each pass peels the text before the first space into param and keeps the remainder.
			// The last token takes whatever is left and empties Params, which ends the loop.
			while((Params != "")&&(Params != null))
			{
				start = Params.IndexOf(" ");
				if(start !=-1)
				{
					param = Params.Substring(0, start);
					Params = Params.Substring(start+1, Params.Length - start -1);
				}
				else
				{
					param = Params;
					Params = "";
				}
				// The cast holds because GetClass builds DotNetClass objects for the types it
				// finds in its assemblies.
				c = (DotNetClass)SymbolTableDotNet.instance.GetClass(param);
				if(c != null)
					retvals[i] = c.m_Type;
				else
					retvals[i] = null;
				// One unknown type name discards the partial array, so the caller sees null and
				// performs no method lookup.
				if(retvals[i] == null)
				{
					retvals = null;
					break;
				}
				i++;
			}
			return retvals;
		}

		/// <summary>
		/// The text before the first space is the method name and the rest is the parameter list,
		/// so "Substring System.Int32 System.Int32" looks up Substring(int, int). With no space the
		/// parameter list is null, which selects the parameterless overload.
		/// </summary>
		public IMethodInfo GetMethod(string MethodName)
		{
			int loc = MethodName.IndexOf(" ", 0);
			if(loc == -1)
				return GetMethodParams(MethodName, null);
			string name = MethodName.Substring(0, loc);
			string rest = MethodName.Substring(loc+1, MethodName.Length - loc -1);
			return GetMethodParams(name, rest);
		}

		/// <summary>
		/// Lookups run from narrowest to widest: public members with the exact parameter types,
		/// then public and non-public instance or static members, then the same with any calling
		/// convention. The result is null when a parameter type can't be resolved or when no lookup
		/// matches.
		/// </summary>
		public IMethodInfo GetMethodParams(string MethodName, string Params)
		{
			System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Public|System.Reflection.BindingFlags.NonPublic;
			flags |=System.Reflection.BindingFlags.Instance;
			flags |=System.Reflection.BindingFlags.Static;

			System.Reflection.MethodInfo retval;
			// A null Params yields an empty Type array here, which asks reflection for a method
			// with no parameters.
			Type []ParamsArray = GetParamsArray(Params);
			DotNetMethod meth = null;
			if(ParamsArray != null)
			{
				retval = m_Type.GetMethod(MethodName, ParamsArray);
				if(retval == null)
				{
					retval = m_Type.GetMethod(MethodName, flags, null, ParamsArray, null);
					if(retval == null)
						retval = m_Type.GetMethod(MethodName, flags, null, System.Reflection.CallingConventions.Any, ParamsArray, null);
				}
				if(retval != null)
					meth = new DotNetMethod(retval);
			}
			return meth;
		}

		/// <summary>
		/// Wraps every public method, inherited ones included, in reflection order. The result is
		/// null when there are none.
		/// </summary>
		public IMethodInfo[] GetMethods_All()
		{
			System.Reflection.MethodInfo[] Methods =m_Type.GetMethods();
			if((Methods != null) && (Methods.Length>0))
			{
				IMethodInfo[] retval = new IMethodInfo[Methods.Length];
				for(int i=0; i!=Methods.Length; i++)
					retval[i] = new DotNetMethod(Methods[i]);
				return retval;		
			}
			return null;
		}

		/// <summary>
		/// Works in two passes. The first counts exact, case-sensitive name matches among the
		/// public methods to size the array, and the second fills it. All overloads come back, for
		/// example every public Substring on System.String. No match gives null.
		/// </summary>
		public IMethodInfo[] GetMethods_Name(string MethodName)
		{
			System.Reflection.MethodInfo[] Methods =m_Type.GetMethods();
			if((Methods != null) && (Methods.Length>0))
			{
				int hits = 0;
				for(int i=0; i!=Methods.Length; i++)
				{
					if(Methods[i].Name == MethodName)
						hits++;
				}
				if(hits != 0)
				{
					IMethodInfo[] retval = new IMethodInfo[hits];
					int j = 0;
					for(int i=0; i!=Methods.Length; i++)
						if(Methods[i].Name == MethodName)
							retval[j++] = new DotNetMethod(Methods[i]);
					return retval;	
				}
			}
			return null;
		}

		/// <summary>
		/// Counts the public methods, the same set that GetMethods_All wraps.
		/// </summary>
		public int GetMethodCount()
		{
			return m_Type.GetMethods().Length;
		}

		public long GetModifiers()
		{
			long Modifiers = 0;
			System.Reflection.TypeAttributes attrs = m_Type.Attributes;
			return Modifiers;
		}

		/// <summary>
		/// Gives the full name, the same string as GetCompleteName, to satisfy IAbstract's
		/// string-returning GetType. It hides object.GetType.
		/// </summary>
		public string GetType() { return m_Type.FullName; }

		/// <summary>
		/// Compares against the full names from GetImplements with exact, case-sensitive equality,
		/// so "System.IDisposable" matches but "IDisposable" does not.
		/// </summary>
		public bool ImplementThis(string InterfaceName)
		{
			string[] intf = this.GetImplements();
			if(intf.Length == 0)
				return false;
			for(int i=0; i!=intf.Length; i++)
				if(InterfaceName == intf[i])
					return true;
			return false;
		}
}


	/// <summary>
	/// Summary description for DotNetProperty.
	/// </summary>
	internal class DotNetProperty: IPropertyInfo
	{
		/// <summary>
		/// Stays null unless SetClassHandle is called. It affects only the prefix in
		/// GetCompleteName and what GetClassHandle returns.
		/// </summary>
		private DotNetClass m_ClassHandle;
		private System.Reflection.PropertyInfo m_PropertyInfo;

		/// <summary>
		/// Judged by the public get accessor alone. The result is true only when that accessor is
		/// virtual and not final, so a sealed override or a non-virtual interface implementation
		/// gives false.
		/// </summary>
		public bool IsVirtual()
		{
			System.Reflection.MethodInfo MethInfo = m_PropertyInfo.GetGetMethod();
			return (MethInfo.IsVirtual && !MethInfo.IsFinal);
		}
		public DotNetProperty(System.Reflection.PropertyInfo t)
		{
			m_PropertyInfo = t;
			m_ClassHandle = null;
		}

		internal void SetClassHandle(DotNetClass Handle)
		{ m_ClassHandle = Handle; }

		/// <summary>
		/// Returns the same qualified name as GetCompleteName, not the property's value type.
		/// </summary>
		public string GetType() { return GetCompleteName(); }
		public string GetName() { return m_PropertyInfo.Name; }
		/// <summary>
		/// With a handle on System.String and the property Length this gives
		/// "System.String.Length"; without a handle it gives just "Length".
		/// </summary>
		public string GetCompleteName()
		{
			string retval="";
			if(m_ClassHandle != null)
				retval = m_ClassHandle.GetCompleteName() + ".";
			retval += m_PropertyInfo.Name;
			return retval;
		}
		public IAbstract GetClassHandle() { return m_ClassHandle; }
	}

	/// <summary>
	/// Summary description for DotNetField.
	/// </summary>
	internal class DotNetField: IFieldInfo, IAbstract
	{
		private DotNetClass m_ClassHandle;
		private System.Reflection.FieldInfo m_FieldInfo;

		/// <summary>
		/// Starts without a class handle, so GetCompleteName returns the bare field name until
		/// SetClassHandle supplies one.
		/// </summary>
		public DotNetField(System.Reflection.FieldInfo t) {  m_FieldInfo = t; m_ClassHandle = null; }
		internal void SetClassHandle(DotNetClass Handle) { m_ClassHandle = Handle; }
		
		public string GetType() { return GetCompleteName(); }
		public string GetName() { return m_FieldInfo.Name; }
		public string GetCompleteName()
		{
			string retval="";
			if(m_ClassHandle != null)
				retval = m_ClassHandle.GetCompleteName() + ".";
			retval += m_FieldInfo.Name;
			return retval;
		}
		public bool IsAssembly() { return m_FieldInfo.IsAssembly; }
		/// <summary>
		/// IsFamily is the CLR flag for protected access.
		/// </summary>
		public bool IsProtected() { return m_FieldInfo.IsFamily; }
		public bool IsInitOnly() { return m_FieldInfo.IsInitOnly; }
		public bool IsLiteral() { return m_FieldInfo.IsLiteral; }
		public bool IsNotSerialized() { return m_FieldInfo.IsNotSerialized; }
		public bool IsPinvokeImpl() { return m_FieldInfo.IsPinvokeImpl; }
		public bool IsPrivate() { return m_FieldInfo.IsPrivate; }
		public bool IsPublic() { return m_FieldInfo.IsPublic; }
		public bool IsStatic() { return m_FieldInfo.IsStatic; }
		public IAbstract GetClassHandle() { return m_ClassHandle; }
	}

	/// <summary>
	/// Summary description for DotNetMethod.
	/// </summary>
	internal class DotNetMethod: IMethodInfo, IAbstract
	{
		private DotNetClass m_ClassHandle;
		private System.Reflection.MethodInfo m_MethodInfo;

		public DotNetMethod(System.Reflection.MethodInfo t) {  m_MethodInfo = t; m_ClassHandle = null; }

		internal void SetClassHandle(DotNetClass Handle) { m_ClassHandle = Handle; }

		public bool IsAbstract() { return m_MethodInfo.IsAbstract; }
		public bool IsAssembly() { return m_MethodInfo.IsAssembly; }
		public bool IsConstructor() { return m_MethodInfo.IsConstructor; }
		public bool IsProtected() { return m_MethodInfo.IsFamily; }
		public bool IsHideBySig() { return m_MethodInfo.IsHideBySig; }
		public bool IsPrivate() { return m_MethodInfo.IsPrivate; }
		public bool IsPublic() { return m_MethodInfo.IsPublic; }
		public bool IsStatic() { return m_MethodInfo.IsStatic; }
		public bool IsFinal() { return m_MethodInfo.IsFinal; }
		/// <summary>
		/// A method counts as virtual here only if it can still be overridden. The CLR marks sealed
		/// overrides and non-virtual interface implementations as both virtual and final, and both
		/// give false.
		/// </summary>
		public bool IsVirtual() 
		{return (m_MethodInfo.IsVirtual && !m_MethodInfo.IsFinal); }
		public string GetName() { return m_MethodInfo.Name; }
		/// <summary>
		/// Reports the return type's name, for example "System.Void" or "System.String". The
		/// property and field wrappers return their qualified name instead.
		/// </summary>
		public string GetType() { return m_MethodInfo.ReturnType.ToString(); }
		public string GetCompleteName()
		{
			string retval="";
			if(m_ClassHandle != null)
				retval = m_ClassHandle.GetCompleteName() + ".";
			retval += m_MethodInfo.Name;
			return retval;
		}
		public IAbstract GetClassHandle() { return m_ClassHandle; }
	}



	/// <summary>
	/// Summary description for SymbolTableDotNet.
	/// </summary>
	public class SymbolTableDotNet : ISymbolTableDotNet
	{
		/// <summary>
		/// Shared table that GetInstance fills lazily and that GetParamsArray reads directly. The
		/// constructor doesn't set it, so a table built with new is not used by parameter lookups
		/// unless GetInstance has run.
		/// </summary>
		public static SymbolTableDotNet instance;

		/// <summary>
		/// These members hide or override the object members so the type meets ISymbolTableDotNet,
		/// which redeclares them. Each one simply defers to object's behavior.
		/// </summary>
		new public String ToString()
		{
			return base.ToString();
		}

		public override bool Equals( Object o)
		{
			return base.Equals( o );
		}

		new public int GetHashCode()
		{
			return base.GetHashCode();
		}

		new public System.Type GetType()
		{
			return base.GetType();
		}

		/// <summary>
		/// Lookup cache searched by FindClassInCache; its entries are IClassInfo objects compared
		/// by complete name.
		/// </summary>
		internal System.Collections.ArrayList ClassList = new System.Collections.ArrayList();
		/// <summary>
		/// Loaded assemblies, which GetClass searches in insertion order, so a name found in an
		/// earlier assembly wins.
		/// </summary>
		internal System.Collections.ArrayList AssemblyList = new System.Collections.ArrayList();


		/// <summary>
		/// Loaded by partial name in this order when the table is built.
		/// </summary>
		private string[] _AssemblyNames = new string[] {"mscorlib",
		 "System",
		"System.Data",
		   "System.Drawing",
		"System.Management",
		"System.Windows.Forms",
		"System.Design",
		"System.Xml",
        "ADODB"};

		/// <summary>
		/// An assembly that LoadWithPartialName can't find is skipped, so construction succeeds
		/// with whatever subset loads.
		/// </summary>
		public SymbolTableDotNet()
		{
			foreach(string s in _AssemblyNames) {
				LoadAssembly(s);
			}
		}

		/// <summary>
		/// The first call builds the table and so pays for loading every listed assembly. Later
		/// calls return the same object.
		/// </summary>
		public static SymbolTableDotNet GetInstance() {
			if(instance == null) {
				instance = new SymbolTableDotNet();
			}
			return instance;
		}

		/// <summary>
		/// Resolves a COM ProgID to its registered type without throwing and adds that type's
		/// assembly. An unregistered ProgID returns false and adds nothing.
		/// </summary>
		internal bool LoadInteropAssembly(string ProgId)
		{
			Type t = Type.GetTypeFromProgID(ProgId, false);
			if(t != null)
			{
				AssemblyList.Add(t.Assembly);
				return true;
			}
			return false;
		}
	
		internal bool LoadAssembly(string Path)
		{
			System.Reflection.Assembly assembly =
				System.Reflection.Assembly.LoadWithPartialName(Path);
			if(assembly != null) 
			{
				AssemblyList.Add(assembly);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Matches on the full display name, which covers the name, version, culture and public key
		/// token.
		/// </summary>
		internal System.Reflection.Assembly FindAssembly(System.Reflection.AssemblyName Name)
		{
			System.Reflection.Assembly asm =  null;
			for(int i=0; i!=AssemblyList.Count; i++)
			{
				asm = (System.Reflection.Assembly)AssemblyList[i];
				if(asm.GetName().FullName == Name.FullName)
					return (System.Reflection.Assembly)AssemblyList[i];
			}
			return null;
		}

		/// <summary>
		/// Linear scan that compares each entry's complete name exactly and returns the first
		/// match, or null if none matches.
		/// </summary>
		internal IClassInfo FindClassInCache(string ClassName)
		{
			IClassInfo c = null;
			for(int i=0; i!=ClassList.Count; i++)
			{
				c = (IClassInfo)ClassList[i];
				if(c.GetCompleteName() == ClassName)
					return c;
			}
			return null;
		}

		/// <summary>
		/// Checks the cache first, then asks each loaded assembly in order for the full type name
		/// and stops at the first hit. A name found nowhere yields null, and so does any exception
		/// thrown during the lookup, which is swallowed.
		/// </summary>
		public IClassInfo GetClass(string className) {
			try {
				IClassInfo retval = FindClassInCache(className);
				if(retval == null)
				{
					System.Reflection.Assembly asm = null;
					System.Type t = null;

					for(int i=0; (i!=AssemblyList.Count) && (t== null); i++)
					{
						asm = (System.Reflection.Assembly)AssemblyList[i];
						t = asm.GetType(className);
						if(t != null)
							retval = new DotNetClass(t);
					}
				}
				return retval;
			}
			catch(Exception e) {
				e.ToString();//prevent warning
				return null;
			}
		}
		
		/// <summary>
		/// Expects "Namespace.Class.Method", optionally followed by space-separated parameter type
		/// names, for example "System.String.Substring System.Int32". Returns 1 for overridable, 0
		/// for not overridable, and -1 when the class or the method isn't found.
		/// </summary>
		public int IsVirtualMethod(string NameAndParameters)
		{
			string achar = NameAndParameters;
			// Cuts off the parameter list first, so dots inside parameter type names don't move
			// the split between class and method.
			if(achar.IndexOf(" ").ToString() !="-1")
				achar = achar.Substring(0, achar.IndexOf((" ")));
			string clss = achar.ToString();
			int firstdot= achar.ToString().LastIndexOf(".");
			if(firstdot >= 0)
				clss = clss.Substring(0, achar.LastIndexOf("."));
			else
				clss = "";
			DotNetClass c = (DotNetClass)GetClass(clss);
			if(c != null)
			{
				// The text after the class name and its dot is the method name plus parameters,
				// for example "Substring System.Int32". GetMethod splits it again.
				string method = NameAndParameters.Substring(clss.Length+1,NameAndParameters.Length - clss.Length - 1);
				DotNetMethod m = (DotNetMethod)c.GetMethod(method);
				if(m != null)
				{
					if(!m.IsVirtual())
						return 0;
					else
						return 1;
				}
				else
					return -1;
			}
			else
				return -1;
		}

		/// <summary>
		/// Takes "Namespace.Class.Property" with no parameters and splits it at the last dot, so
		/// "System.String.Length" looks up Length on System.String. Returns 1, 0 or -1 the same way
		/// IsVirtualMethod does.
		/// </summary>
		public int IsVirtualProperty(string NameAndParameters)
		{
			string achar = NameAndParameters;
			int firstdot= achar.LastIndexOf(".");
			if(firstdot >= 0)
				achar = NameAndParameters.Substring(0, achar.LastIndexOf(".").ToString()!="-1"?achar.LastIndexOf("."):0);
			else
				achar = "";

			DotNetClass c = (DotNetClass)GetClass(achar);
			if(c != null)
			{
				string property = NameAndParameters.Substring(achar.Length+1, NameAndParameters.Length - achar.Length - 1);
				DotNetProperty p = (DotNetProperty)c.GetProperty(property);
				if(p != null)
				{
					if(!p.IsVirtual())
						return 0;
					else
						return 1;
				}
				else
					return -1;
			}
			else
				return -1;
		}

		/// <summary>
		/// This and the two bool queries below null-check the lookup, so an unknown class answers
		/// false rather than throwing.
		/// </summary>
		public bool IsStruct(string className)
		{
			DotNetClass Cls = (DotNetClass)GetClass(className);
			return( (Cls != null) && Cls.IsStruct());
		}

		public bool ImplementThis(string className, string InterfaceName) 
		{
			DotNetClass Cls = (DotNetClass)GetClass(className);
			return((Cls != null) && Cls.ImplementThis(InterfaceName));
		}

		public bool IsComClass(string className) 
		{
			DotNetClass Cls = (DotNetClass)GetClass(className);
			return ((Cls != null) && Cls.IsComObject());
		}

		/// <summary>
		/// Unlike the bool queries, this separates an unknown type (-1) from a known non-interface
		/// (0) and an interface (1).
		/// </summary>
		public int IsInterface(string typeName) 
		{
			DotNetClass Cls = (DotNetClass)GetClass(typeName);
			if(Cls != null)
			{
				if(Cls.IsInterface())
					return 1;
				else
					return 0;
			}
			return -1;
		}
	}
}
