/*
 * Applies a rule closure to an argument list by branching on closureid. Each case first matches
 * the arguments against that rule's parameters, which gives a stream of frames. If that stream is
 * not theEmptyStream, the case runs its body method in env extended with only the head frame, so
 * any later matching frames are dropped. Cases 17, 6, 5, 1 and 0 have no parameters, so they use
 * PairFrame.nil as the frame. When no match is found, exp decides the outcome: an empty stream,
 * the symbol itself, or an exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex {
public partial class RuleClosure : ClosureAtom {

	// @Override
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		// If closureid matches no case, both body and result stay null. The fallback below is then
		// skipped and null is returned.
		Flowable body=null;
		Flowable result=null;
		switch (closureid) {
		case 18: {
			// Example: when the arguments fit the two parameters, result carries their bindings
			// and EvaluateAssertion2 runs. Any other arguments give theEmptyStream, and the body
			// is never evaluated.
			result=ParseTwoArguments(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=EvaluateAssertion2(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 17: {
			// For a parameterless rule, a non-empty argument list counts as a failed match; the
			// extra arguments are not ignored.
			if (args==Compound.nil) {
				result=PairFrame.nil;
				body=EvaluateDisjunction(env.adjoin(result.getHead()),globals);
			} 
			else 
				result=KStream.theEmptyStream;
			break;
		}
		case 16: {
			result=MakeThreeBindings(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=ExecuteDefinition(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 15: {
			result=BuildSingleFrame(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=ExpandFrames(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 14: {
			result=MakeSingleFrame(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=CollectSingleResult(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 13: {
			result=MakeSingleBinding(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=WrapSingleArgument(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 12: {
			result=BindArgumentList(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=WrapArgumentsList(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 11: {
			result=BindSingleElement(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=ListBoundValue(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 10: {
			result=BindListArguments(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=EvaluateListArguments(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 9: {
			result=BindSoleElement(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=ApplyToList(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 8: {
			result=BindSoleElementDirect(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=ApplyToSoleElement(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 7: {
			result=BindRuleArguments(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=ApplyRuleArguments(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 6: {
			if (args==Compound.nil) {
				result=PairFrame.nil;
				body=ForceAndApplyRule(env.adjoin(result.getHead()),globals);
			} 
			else 
				result=KStream.theEmptyStream;
			break;
		}
		case 5: {
			if (args==Compound.nil) {
				result=PairFrame.nil;
				body=EvaluateConjunction(env.adjoin(result.getHead()),globals);
			} 
			else 
				result=KStream.theEmptyStream;
			break;
		}
		case 4: {
			// This three-argument overload of WrapSingleArgument binds the arguments. The
			// two-argument form used in case 13 is a body.
			result=WrapSingleArgument(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=ApplyWrapped(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 3: {
			result=WrapArgumentBinding(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=GetTerminalStream(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 2: {
			result=BindSingleArgument(args,env,globals);
			if (result!=KStream.theEmptyStream) {
				body=EvaluateProgram(env.adjoin(result.getHead()),globals);
			} 
			break;
		}
		case 1: {
			if (args==Compound.nil) {
				result=PairFrame.nil;
				body=ExecuteSubcall(env.adjoin(result.getHead()),globals);
			} 
			else 
				result=KStream.theEmptyStream;
			break;
		}
		case 0: {
			if (args==Compound.nil) {
				result=PairFrame.nil;
				body=ApplyIfRule(env.adjoin(result.getHead()),globals);
			} 
			else 
				result=KStream.theEmptyStream;
			break;
		}
		}
		// After a failed match, CallXOperator yields an empty stream (no solutions), and any other
		// symbol is returned unevaluated. A null exp throws with "Out of the language", and any
		// other exp throws with its own text. Example: closure 0 called with one argument, where
		// exp is a plain symbol, returns that symbol.
		if (result==KStream.theEmptyStream){
			if (exp==SymbolNames.CallXOperator)
				body=KStream.theEmptyStream;
			else if (exp is SymbolAtom)
				body=exp;
			else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
		}
		// Only body is returned; result serves just to signal the match and to supply the frame.
		return body;
	}
}}
