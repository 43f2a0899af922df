/*
 * Populates a rule-evaluation environment with the mapping-table rules. initialize binds each rule
 * symbol to a closure object, picked by closure class and numeric variant, and forces each
 * definition at once with forceAllSolutions. The steps run in a fixed order: primitives, the
 * preamble, the rule bindings, the last-map status, the JokerToken type function, and finally
 * three child environments. Each child is made by adjoining an empty PairFrame to env, filled by
 * the helper methods below, and bound in env under its own symbol. Closures made for a child are
 * built against that child environment, not against env.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Evaluation
{
	/// <summary>
	/// Extends FileBase and declares no fields of its own, so everything it produces ends up in the
	/// environment handed to initialize.
	/// </summary>
	public class MappingTableFile:Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Fills env in place and reports 1. Several symbols are defined more than once in a row,
		/// each time with another closure variant: TypeOfCheck six times (RuleClosure5 1–3,
		/// RuleClosure6 0–2), PropertyRefToInvokeAsStatic seven times, MtMap2 six times and
		/// ApplyParamCastsToByte four times. These calls reach defineVariable in the order written,
		/// so inserting or moving a variant changes that order. SingletonProperty and
		/// FirstPairProperty are built from env and globals and forced directly, with no symbol
		/// bound to them. ClassBeingMapped is computed eagerly by looking up IdToken in env and
		/// applying it, so IdToken has to be bound in env by then.
		/// </summary>
		public  int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Runs ahead of every definition and receives env alone; globals is not passed to it.
			PrimitiveInitializer.initializeprimitives(env);
			// InitializePreamble returns Compound.nil, so this forces nil. Its place here keeps it
			// ahead of every defineVariable call below.
			InitializePreamble(env,globals).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapsNewVar,new RuleClosure5(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TypeOfCheck,new RuleClosure5(1,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TypeOfCheck,new RuleClosure5(2,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TypeOfCheck,new RuleClosure5(3,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TypeOfCheck,new RuleClosure6(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TypeOfCheck,new RuleClosure6(1,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TypeOfCheck,new RuleClosure6(2,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new SingletonProperty(env,globals)).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new FirstPairProperty(env,globals)).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ExtractRef,new RuleClosure6(3,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ClassBeingMapped,env.lookupVariable(Symbols.IdToken).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TranslationConstants.UnknownName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.CurrentClassName,new ReferenceMappingClosure(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.AddReferences,new ReferenceMappingClosure(1,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.AddReferences,new ReferenceMappingClosure(3,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetMapsCounterKeyInfo,new RuleClosure(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetSingleMap,new RuleClosure(2,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ParentsMapIsNotMap,new RuleClosure(3,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MtMap4,new RuleClosure2(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.PropertyRefToInvokeAsStatic,new RuleClosure2(1,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.PropertyRefToInvokeAsStatic,new RuleClosure2(2,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.PropertyRefToInvokeAsStatic,new RuleClosure2(3,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.PropertyRefToInvokeAsStatic,new RuleClosure7(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.PropertyRefToInvokeAsStatic,new RuleClosure7(1,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.PropertyRefToInvokeAsStatic,new RuleClosure7(2,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.PropertyRefToInvokeAsStatic,new RuleClosure7(3,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ApplyParamCastsToByte,new PatternClosure(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ApplyParamCastsToByte,new PatternClosure(1,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ApplyParamCastsToByte,new PatternClosure(2,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ApplyParamCastsToByte,new PatternClosure(4,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ApplyWarningToSpecialFields,new WarningClosure(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ApplyWarningToSpecialFields,new WarningClosure(1,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ApplyWarningToSpecialFields,new WarningClosure(4,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ApplySupportClassToStack,new RuleClosure3(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ApplySupportClassToStack,new RuleClosure3(1,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ApplySupportClassToStack,new RuleClosure3(3,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MtMap3,new MtMapClosure(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MtMap3,new MtMapClosure(1,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MtMap3,new MtMapClosure(2,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MtMap2,new MtMapClosure(3,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MtMap2,new MappingTableClosure(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MtMap2,new MappingTableClosure(1,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MtMap2,new MappingTableClosure(2,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MtMap2,new MappingTableClosure(3,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MtMap2,new RuleClosure8(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MtMap,new RuleClosure8(1,env,globals))).forceAllSolutions();

			// The status of the last map applied, which RuleClosure2 sets (() when the map
			// rewrote, not-map when it did not) and the invocation and new-call rules compare with
			// not-map after asking for a map: before any map of the migration it is ().
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MtLastMapStatus,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();

			// The JokerToken type function goes into env after every rule binding and the last-map
			// status. It also comes before the three child environments are built from env.
			DefineTypeConstructor.DeclareTypeFunction(Symbols.JokerToken,env,globals).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.JokerEnvironment1,CreateJokerEnvironment1(env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.JokerEnvironment2,CreateJokerEnvironment2(env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SpecialMapsEnv,CreateSpecialMapsEnvironment(env,globals))).forceAllSolutions();

			// Constant result: every path that reaches this line returns 1, whatever was defined
			// above.
			return 1;
		}
		/// <summary>
		/// Returns the adjoined environment itself, typed as Flowable. initialize therefore binds
		/// SpecialMapsEnv to an environment whose closures were built by DefineSpecialMaps against
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateSpecialMapsEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Reassigning the parameter only rebinds the local variable, since C# passes it by
			// value; the caller's env is unchanged. DefineSpecialMaps and every closure it makes
			// receive the new environment with its empty PairFrame.
			env=env.adjoin(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret=this.DefineSpecialMaps(env,globals);
			return env;
		}
		/// <summary>
		/// Binds the special maps into whatever environment it is given, forcing each definition
		/// except the last, which it returns. MakeOrExp gets MessageBoxStyleClosure variants 1 and
		/// 2, and GetIconButtonStyle gets variant 3; variant 0 goes to JokerOperator in
		/// CreateJokerEnvironment2. GetIcon gets PatternClosure2 variants 0 and 1.
		/// ComMsWfcUiMessageboxShow gets six bindings in turn: PatternClosure2 5, RuleClosure4 0–3
		/// and JoinClosure 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSpecialMaps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MakeOrExp,new MessageBoxStyleClosure(1,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MakeOrExp,new MessageBoxStyleClosure(2,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetIconButtonStyle,new MessageBoxStyleClosure(3,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetIcon,new PatternClosure2(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetIcon,new PatternClosure2(1,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ComMsWfcUiMessageboxShow,new PatternClosure2(5,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ComMsWfcUiMessageboxShow,new RuleClosure4(0,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ComMsWfcUiMessageboxShow,new RuleClosure4(1,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ComMsWfcUiMessageboxShow,new RuleClosure4(2,env,globals))).forceAllSolutions();

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ComMsWfcUiMessageboxShow,new RuleClosure4(3,env,globals))).forceAllSolutions();

			// JoinClosure 0 is the last ComMsWfcUiMessageboxShow binding and follows the other
			// five variants in definition order. Its Flowable goes back to the caller instead of
			// being forced here.
			return env.defineVariable(Symbols.ComMsWfcUiMessageboxShow,new JoinClosure(0,env,globals));
		}
		/// <summary>
		/// Builds a one-binding child: a fresh empty PairFrame over env that holds JokerOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateJokerEnvironment2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env=env.adjoin(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			// MessageBoxStyleClosure variant 0 is built against the adjoined environment, not
			// against the caller's env.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret=env.defineVariable(Symbols.JokerOperator,new MessageBoxStyleClosure(0,env,globals));
			// Returns the environment, not the definition's Flowable; initialize stores it under
			// JokerEnvironment2.
			return env;
		}
		/// <summary>
		/// Builds the child that initialize binds to JokerEnvironment1: an empty PairFrame over env
		/// in which DotOperator is defined twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateJokerEnvironment1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env=env.adjoin(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			// The first definition binds DotOperator to its own symbol, ahead of the closure
			// definition on the next line.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a=env.defineVariable(Symbols.DotOperator,Symbols.DotOperator);
			// RuleClosure8 is the same class that initialize uses for MtMap2 and MtMap (variants 0
			// and 1); variant 4 appears only here and is built against the child environment.
			env.defineVariable(Symbols.DotOperator,new RuleClosure8(4,env,globals));
			// Returns the child environment, which initialize stores under JokerEnvironment1.
			return env;
		}
		/// <summary>
		/// Each statement forces Compound.nil, and nil is also the result. The preamble therefore
		/// adds no binding to env before initialize's rule definitions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializePreamble(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();

			// initialize forces this nil once more when it calls InitializePreamble.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Takes no arguments; initialize does all the work on the caller's environment and
		/// globals.
		/// </summary>
		public MappingTableFile()
		{
		}
	}
}
