/*
 * Fills a Kablok runtime environment with the bindings this module needs. initialize first calls
 * PrimitiveInitializer.initializeprimitives and forces the value from CreateNilStream. It then
 * walks a fixed sequence where each entry does one of two things. Either it binds a SymbolNames
 * symbol through env.defineVariable to a newly built closure or stream object or to a Markers
 * value, or it calls a static installer that receives the symbol, env and globals. Each entry's
 * result is forced with forceAllSolutions before the next entry starts, so the bindings are made
 * strictly in the order written.
 */
using System;
namespace Zenletia.JLCA.Closures4
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using FileBase = Zenletia.Kablok.Runtime.utils.FileBase;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	
	/// <summary>
	/// Keeps no fields of its own: every step works on the Environment and Globals handed to
	/// initialize.
	/// </summary>
	public class EnvironmentInitializer:FileBase
	{
		
		/// <summary>
		/// Changes env through defineVariable and the installers and has to run before code that
		/// looks these symbols up; the return value carries no status, since it is the constant 1.
		/// </summary>
		public int  initialize(Environment env, Globals globals)
		{
			
			// Runs before anything else is defined in env.
			PrimitiveInitializer.initializeprimitives(env);
			// CreateNilStream hands back Compound.nil, so this forces nil once more. The
			// defineVariable lines that follow cast each returned value to Sexp before forcing it.
			// Each LiteralStream, ConditionalAtom and SpecialFormClosure gets an integer along
			// with the same env and globals.
			CreateNilStream(env, globals).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.NumericStringCiCompareAux, new LiteralStream(0, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.NumericStringCiCompareAux, new LiteralStream(1, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.NumericStringCiCompare, new LiteralStream(2, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.NumericStringCiRelation, new LiteralStream(4, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.NumericStringCiLess, new ConditionalAtom(0, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.NumericStringCiGreater, new ConditionalAtom(1, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.NumericStringCiEquals, new ConditionalAtom(2, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.NumericStringCiLessOrEqual, new ConditionalAtom(3, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.NumericStringCiGreaterOrEqual, new SpecialFormClosure(0, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.GetRightType, new SpecialFormClosure(1, env, globals)))).forceAllSolutions( );
			// Installer results like this one are forced directly, with no Sexp cast. The Markers
			// values bound just below are stored as they are, with no env or globals.
			StreamTypeConstructor.DefineConstructor(SymbolNames.DollarCast, env, globals).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.HexadecimalUnsignedLowerLiteralWithDiffBhvr, Markers.z117505))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.CheckEwi1173, new SpecialFormClosure(2, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.CheckEwi1173, new SpecialFormClosure(3, env, globals)))).forceAllSolutions( );
			// Same installer shape, for DollarGeneratedCast; the ConditionStream and QueryClosure
			// entries after it each take an integer counted from 0 within their class.
			ModuleTypeDefinition.DefineTypeVariable(SymbolNames.DollarGeneratedCast, env, globals).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.PrefixZero, new ConditionStream(0, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.OctalToDecimal, new ConditionStream(1, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.OctalToDecimal, new ConditionStream(2, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.OctalToHexadecimal, new ConditionStream(3, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.GetSymbolCalcDecToHex, new QueryClosure(0, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.CalcDecToHex, new QueryClosure(1, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.DecimalToHexadecimal, new QueryClosure(2, env, globals)))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.DecimalToHexadecimal, new QueryClosure(3, env, globals)))).forceAllSolutions( );
			// PairConstructor and ListConstructor install under DollarCharValue and
			// DollarFloatValue, one after the other.
			PairConstructor.Install(SymbolNames.DollarCharValue, env, globals).forceAllSolutions( );
			ListConstructor.Install(SymbolNames.DollarFloatValue, env, globals).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.OctalUnsignedLowerLiteralWithOverflow, Markers.z118065))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.OctalUnsignedHigherLiteralWithOverflow, Markers.z118067))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.IsOctalUnsignedLiteralWithOverflow, new ConsClosure(0, env, globals)))).forceAllSolutions( );
			// Closes the octal overflow group: the two Markers values and ConsClosure 0 are bound
			// just above, then this installer runs for DollarOctValue.
			TypeConstructorForm.Install(SymbolNames.DollarOctValue, env, globals).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.HexadecimalUnsignedLowerLiteralWithOverflow, Markers.m18128))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.HexadecimalUnsignedHigherLiteralWithOverflow, Markers.m18130))).forceAllSolutions( );
			((Sexp) (env.defineVariable(SymbolNames.IsHexadecimalUnsignedLiteralWithOverflow, new ConsClosure(1, env, globals)))).forceAllSolutions( );
			// Hexadecimal counterpart of the octal group: the Markers values and ConsClosure 1
			// come before this installer for DollarHexValue.
			UnaryTypeConstructor.Install(SymbolNames.DollarHexValue, env, globals).forceAllSolutions( );
			PairRelationConstructor.Install(SymbolNames.DollarCharOct, env, globals).forceAllSolutions( );
			// From here to the end, each line is a static installer that takes a Dollar symbol
			// with env and globals. The method names differ per class (Load, z118239, m18262 and
			// others), but every result is forced the same way.
			DefineLoader.Load(SymbolNames.DollarCharHex, env, globals).forceAllSolutions( );
			ApplyLoader.z118239(SymbolNames.DollarTypeChar, env, globals).forceAllSolutions( );
			SequenceLoader.m18262(SymbolNames.DollarInvalidNumber, env, globals).forceAllSolutions( );
			LambdaLoader.m18276(SymbolNames.DollarNull, env, globals).forceAllSolutions( );
			RecordTypeConstructor.DefineTypeConstructor(SymbolNames.DollarParenthesis, env, globals).forceAllSolutions( );
			CondLoader.m18376(SymbolNames.DollarSuper, env, globals).forceAllSolutions( );
			AndLoader.z118473(SymbolNames.DollarThis, env, globals).forceAllSolutions( );
			RecordTypeConstructor2.DefineTypeConstructor(SymbolNames.DollarTypedNumber, env, globals).forceAllSolutions( );
			return 1;
		}
		
		
		/// <summary>
		/// Forces the shared Compound.nil over and over, each time through a cast to Sexp, then
		/// returns that same nil as a Flowable for initialize to force again.
		/// </summary>
		public Flowable  CreateNilStream(Environment env, Globals globals)
		{
			
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			((Sexp) (Compound.nil)).forceAllSolutions( );
			return Compound.nil;
		}
		
	} // End of EnvironmentInitializer
} // End of namespace Zenletia.JLCA.Closures4
