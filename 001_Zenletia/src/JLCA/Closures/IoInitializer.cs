using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures
{
	/// <summary>
	/// Loader of the wrapper types over the host's objects: the project information, migration
	/// log, support manager, object factory, documents, modules, folders and functions, the
	/// symbol-table manager, the project and the code-object nodes with their member and method
	/// types. Each type is defined under its ">>" name, which also names the type it builds;
	/// every closure of this module is a method of one of them.
	/// </summary>
	public class IoInitializer : FileBase
	{
		public int initialize(Environment env, Globals globals)
		{
			BuiltinListType.DeclareTypeConstructor(SymbolNames.CrsProjectInfoTag, env, globals).forceAllSolutions();
			CompoundTypeConstructor.DeclareCompound(SymbolNames.CrsMigrationLogTag, env, globals).forceAllSolutions();
			PairTypeConstructor2.DeclarePair(SymbolNames.CrsSupportTag, env, globals).forceAllSolutions();
			ListTypeConstructor.DeclareListType(SymbolNames.CrsObjectFactoryTag, env, globals).forceAllSolutions();
			CrsDocumentType.Define(SymbolNames.CrsDocumentTag, env, globals).forceAllSolutions();
			CrsModuleType.Define(SymbolNames.CrsModuleTag, env, globals).forceAllSolutions();
			CirsModuleType.Define(SymbolNames.CirsModuleTag, env, globals).forceAllSolutions();
			CrsTargetModuleType.Define(SymbolNames.CrsTargetModuleTag, env, globals).forceAllSolutions();
			CrsModuleFolderType.Define(SymbolNames.CrsModuleFolderTag, env, globals).forceAllSolutions();
			CrsModuleFunctionType.Define(SymbolNames.CrsModuleFunctionTag, env, globals).forceAllSolutions();
			RecordTypeConstructor.CreateTypeClosure(SymbolNames.CSymbolTableManagerTag, env, globals).forceAllSolutions();
			TypeDeclaration.DefineTypeConstructor(SymbolNames.CVjProjectTag, env, globals).forceAllSolutions();
			TypeDefinitionAtom.DefineConstructor(SymbolNames.CObjectNodeTag, env, globals).forceAllSolutions();
			PairTypeConstructor.DeclarePairType(SymbolNames.CAbstractTag, env, globals).forceAllSolutions();
			TypeDeclarationForm.InstallType(SymbolNames.CMemberTypeTag, env, globals).forceAllSolutions();
			MethodTypeConstructor.Define(SymbolNames.CMethodTypeTag, env, globals).forceAllSolutions();
			return 1;
		}
	}
}
