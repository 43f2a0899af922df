/*
 * Declares the read-only views through which the rest of the program inspects .NET types by name.
 * IAbstract carries the naming and visibility members shared by classes, fields and methods.
 * IClassInfo adds type flags and lookups that return field, method and property views.
 * IPropertyInfo stands apart from IAbstract and lacks the visibility queries. ISymbolTableDotNet
 * is the entry point: GetClass turns a full type name into an IClassInfo, and its other members
 * answer single questions about a named type.
 */
using System;

namespace Zenletia.JLCA
{
	/// <summary>
	/// Summary description for IAbstract.
	/// </summary>
	public interface IAbstract
	{
		   /// <summary>
		   /// Returns a name string, not a System.Type, so implementers hide object.GetType with
		   /// this member.
		   /// </summary>
		   string GetType();
		   string GetName();
		   string GetCompleteName();
		   bool IsPrivate();
		   bool IsPublic();
	}

	/// <summary>
	/// Summary description for IClassInfo.
	/// </summary>
	public interface IClassInfo: IAbstract
	{
		string GetSuperClass();
		string GetNameSpace();
		string[] GetImplements();

		bool IsAbstract();
		bool IsAnsiClass();
		bool IsArray();
		bool IsClass();
		bool IsComObject();
		bool IsEnum();
		bool IsImport();
		bool IsInterface();
		bool IsPointer();
		bool IsPrimitive();
		bool IsSealed();
		bool IsSerializable();
		bool IsUnicodeClass();
		bool IsValueType();
		bool ImplementThis(string Name);
		IPropertyInfo GetProperty(string FieldName);
		IPropertyInfo GetPropertyExact(string FieldName, bool Exact);
		IPropertyInfo[] GetProperties();
		IFieldInfo GetField(string FieldName);
		IFieldInfo GetFieldExact(string FieldName, bool Exact);
		IFieldInfo[] GetFields();
		IMethodInfo GetMethod(string FieldName);
		IMethodInfo GetMethodParams(string FieldName, string Params);
		IMethodInfo[] GetMethods_Name(string FieldName);
		IMethodInfo[] GetMethods_All();
		int GetMethodCount();
		int GetFieldCount();
		long GetModifiers();
	}

	/// <summary>
	/// Summary description for IFieldInfo.
	/// </summary>
	public interface IFieldInfo: IAbstract
	{
		bool IsProtected();
		bool IsAssembly();
		bool IsNotSerialized();
		bool IsPinvokeImpl();
		bool IsStatic();
		bool IsInitOnly();
		bool IsLiteral();
		IAbstract GetClassHandle();
	}

	/// <summary>
	/// Summary description for IMethodInfo.
	/// </summary>
	public interface IMethodInfo: IAbstract
	{
		bool IsProtected();
		bool IsFinal();
		bool IsAssembly();
		bool IsConstructor();
		bool IsHideBySig();
		bool IsStatic();
		bool IsVirtual();
		IAbstract GetClassHandle();
	}

	/// <summary>
	/// Summary description for IProperty.
	/// </summary>
	public interface IPropertyInfo
	{
		string GetType();
		string GetName();
		string GetCompleteName();
		IAbstract GetClassHandle();
		bool IsVirtual();
	}

	/// <summary>
	/// Summary description for ISymbolTableDotNet.
	/// </summary>
	public interface ISymbolTableDotNet
	{
		/// <summary>
		/// Redeclared with new, so an ISymbolTableDotNet reference exposes these object members
		/// directly.
		/// </summary>
		new string ToString();
		bool Equals(object o);
		new int GetHashCode();
		new System.Type GetType();
		IClassInfo GetClass(string className);
		/// <summary>
		/// The integer answers here are 1 for yes, 0 for no and -1 when the class or member can't
		/// be found.
		/// </summary>
		int IsVirtualMethod(string NameAndParameters);
		int IsVirtualProperty(string NameAndParameters);
		bool IsStruct(string className);
		bool ImplementThis(string ClassName, string InterfaceName);
		bool IsComClass(string ClassName);
	}
}
