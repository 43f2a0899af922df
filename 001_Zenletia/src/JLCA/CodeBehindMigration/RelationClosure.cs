/*
 * Runs one of two generated rules over an interpreter environment, chosen by an id fixed at
 * construction. apply accepts only an empty argument list. It then extends the closure's env
 * through adjoin and passes the result to ExecuteRule or ExecuteAltRule. ExecuteRule rewrites two
 * placeholder variables in that environment, appending a method declaration to one and an
 * event-handler hookup to the other, each passed through the Segment function. ExecuteAltRule
 * instead hands the target template and the optimized environment to whatever is bound to
 * EvalSymbol. A non-empty argument list is resolved from exp alone.
 */
namespace Zenletia.JLCA.CodeBehindMigration {

using exceptions = Zenletia.Kablok.Runtime.exceptions;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;

/// <summary>
/// The env given to the base constructor is the environment that apply extends on each run.
/// </summary>
public class RelationClosure :  ClosureAtom
{
	
	
	/// <summary>
	/// Builds a two-element argument chain: the value of TargetTemplate, then env.optimize() cast
	/// to Sexp, joined with Compound.consFunc and ended by Compound.nil. It returns whatever the
	/// function bound to EvalSymbol yields for that chain.
	/// </summary>
	public Flowable ExecuteAltRule(Environment env, Globals globals)
	{
		return env.lookupVariable(CodeBehindSymbols.EvalSymbol).apply(env.lookupVariable(CodeBehindSymbols.TargetTemplate).cross(Compound.consFunc, ((Sexp) env.optimize()).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	public Flowable ExecuteRule(Environment env, Globals globals)
	{
		// Sets MethodDeclarationsPlaceholder to Segment applied to its current value appended with
		// one MethodKeyword term. That term holds PageErrorName, a void result and two ByVal
		// parameters (SenderName of ObjectTypeName, EventArgName of EventArgsTypeName). It also
		// holds embedded comments, a body calling ServerText.ExecuteName with ErrorPageName, and
		// the private modifier. This Flowable is not returned, so forceAllSolutions is called on
		// it here. That makes the update finish before the next step reads the environment.
		env.setVariable(CodeBehindSymbols.MethodDeclarationsPlaceholder, env.lookupVariable(CodeBehindSymbols.Segment).apply(env.lookupVariable(CodeBehindSymbols.MethodDeclarationsPlaceholder).cross(Compound.appendFunc, env.lookupVariable(CodeBehindSymbols.MethodKeyword).apply(CodeBehindLiterals.PageErrorName.cross(Compound.consFunc, env.lookupVariable(CodeBehindSymbols.VoidKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(CodeBehindSymbols.ArgsKeyword).apply(env.lookupVariable(CodeBehindSymbols.VariableKeyword).apply(env.lookupVariable(CodeBehindSymbols.ByValKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(CodeBehindSymbols.VarKeyword).apply(CodeBehindLiterals.SenderName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(CodeBehindSymbols.IdKeyword).apply(CodeBehindLiterals.ObjectTypeName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(CodeBehindSymbols.VariableKeyword).apply(env.lookupVariable(CodeBehindSymbols.ByValKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(CodeBehindSymbols.VarKeyword).apply(CodeBehindLiterals.EventArgName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(CodeBehindSymbols.IdKeyword).apply(CodeBehindLiterals.EventArgsTypeName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(CodeBehindSymbols.EmbeddedComments).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(CodeBehindSymbols.SeqKeyword).apply(env.lookupVariable(CodeBehindSymbols.CallKeyword).apply(env.lookupVariable(CodeBehindSymbols.DotOperator).apply(env.lookupVariable(CodeBehindSymbols.IdKeyword).apply(CodeBehindLiterals.ServerText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, CodeBehindLiterals.ExecuteName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(CodeBehindSymbols.ParamKeyword).apply(env.lookupVariable(CodeBehindSymbols.IdKeyword).apply(CodeBehindLiterals.ErrorPageName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(CodeBehindSymbols.PrivateModifier).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
		// Appends, through Segment, an assignment this.ErrorText += new
		// SystemNamespace.EventHandlerTypeName(this.PageErrorName) to InitializationsPlaceholder.
		// This method is registered on the event, which pairs the step with the declaration above.
		// Unlike that step, this setVariable result goes back to apply's caller without being
		// forced.
		return env.setVariable(CodeBehindSymbols.InitializationsPlaceholder, env.lookupVariable(CodeBehindSymbols.Segment).apply(env.lookupVariable(CodeBehindSymbols.InitializationsPlaceholder).cross(Compound.appendFunc, env.lookupVariable(CodeBehindSymbols.PlusAssignOperator).apply(env.lookupVariable(CodeBehindSymbols.DotOperator).apply(env.lookupVariable(CodeBehindSymbols.IdKeyword).apply(CodeBehindLiterals.ThisKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, CodeBehindLiterals.ErrorText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(CodeBehindSymbols.NewKeyword).apply(env.lookupVariable(CodeBehindSymbols.CallKeyword).apply(env.lookupVariable(CodeBehindSymbols.DotOperator).apply(env.lookupVariable(CodeBehindSymbols.IdKeyword).apply(CodeBehindLiterals.SystemNamespace.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, CodeBehindLiterals.EventHandlerTypeName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(CodeBehindSymbols.ParamKeyword).apply(env.lookupVariable(CodeBehindSymbols.DotOperator).apply(env.lookupVariable(CodeBehindSymbols.IdKeyword).apply(CodeBehindLiterals.ThisKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, CodeBehindLiterals.PageErrorName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
	}
	/// <summary>
	/// Selects the rule: 0 runs ExecuteRule and 1 runs ExecuteAltRule. Any other value hits the
	/// default branch, leaving result and aux1 null, so apply returns null.
	/// </summary>
	private int closureid = 0;
	public RelationClosure(int cid, Environment env, Globals globals):base(env)
	{
		this.closureid = cid;
	}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null; Flowable aux1 = null;
		switch(this.closureid)
		{
			// With no arguments, the environment is extended by adjoin with the head of
			// PairFrame.nil before the rule runs. The rule's Flowable becomes the return value.
			case 1:  if (args == Compound.nil) { result = PairFrame.nil; aux1 = ExecuteAltRule(env.adjoin(result.getHead()), globals);  } else result = KStream.theEmptyStream; break;
			case 0:  if (args == Compound.nil) { result = PairFrame.nil; aux1 = ExecuteRule(env.adjoin(result.getHead()), globals);  } else result = KStream.theEmptyStream; break;
			default:  break;
			
		}
		// Reached only when arguments were given. A CallXOperator exp gives the empty stream, and
		// any other SymbolAtom is returned unchanged. Anything else throws UnknownErrorException
		// with exp's text, or "Out of the language" when exp is null.
		if (result == KStream.theEmptyStream) if (exp == CodeBehindSymbols.CallXOperator) aux1 = KStream.theEmptyStream; else if (exp is SymbolAtom) aux1 = exp; else throw new exceptions.UnknownErrorException(exp==null?"Out of the language":exp.ToString());
		return aux1;
	}
}
}
