/*
 * Runs the matching and evaluation steps of a conditional closure. apply picks a matcher by the id
 * given at construction. If the match stream is non-empty, apply either continues with the first
 * matched frame only or, when the expression is the call operator symbol, flat-maps the whole
 * stream through a function that carries this instance, a label and the globals. call is where
 * those labels lead: it switches on the label, unpacks the state array in a fixed order for each
 * label, and forwards to one helper. Both methods extend the inherited env field with a matched
 * frame before going on.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.Evaluator
{
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.SymbolCatalog;
	public partial class ConditionalClosure : ClosureAtom
	{
		/// <summary>
		/// Each label fixes the layout of state. Most labels read Environment at index 0 and
		/// Globals at index 1. Labels 27, 34, 35 and 37 put one Compound first, labels 30 to 33 put
		/// two Compounds first, and label 36 puts two Compounds and then a Frame first. Labels 0
		/// and 38 read Globals alone at index 0. A state array built for another label fails on
		/// these casts.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable jlca_result = null;
			switch (label)
			{
			case 0:
				// Extends the closure environment with the frame at the head of arg and stores the
				// result in the addjoinresult field of InternalFunction before rebuilding. Label 0
				// is the one apply hands to flatmap for closure id 0.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				return RebuildSegmentList(InternalFunction.addjoinresult, (Globals) ((Globals) state[0]));
			case 1:
				return ReduceToFalseG(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 2:
				return ApplyIfPairG(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 3:
				return ReduceToFalseF(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 4:
				return ApplyDoubleIfF(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 5:
				return ReduceToFalseE(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 6:
				return ReduceToFalsePairD(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 7:
				return ApplyIfPairD(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 8:
				return ApplyIfWithLookupC(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 9:
				return ReduceToFalseB(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 10:
				return ApplySingleIfB(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 11:
				return ReduceToFalseLowA(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 12:
				return ApplyIfLowA(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 13:
				return ApplyExecutingCompound(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 14:
				return ReduceToFalseMid(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 15:
				return ApplyNestedIfsMid(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 16:
				return ReduceToFalseHigh(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 17:
				return ApplyNestedIfsHigh(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 18:
				return ReduceConstantExecution(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 19:
				return ReduceConstantGoal(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 20:
				return ReduceFalseGoal(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 21:
				return ReduceFalseSequence(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 22:
				return ResolveConstantAlternative(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 23:
				return ResolveFalseAlternative(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 24:
				return ResolveConstantCondition(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 25:
				return ResolveFalseCondition(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 26:
				return ReduceFalseExecution(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 27:
				// Here arg itself is the Frame, not a value whose head is taken, and the compound
				// travels in state ahead of the environment.
				return ExtendAlternativeFrame((Compound) ((Compound) state[0]), (Frame) arg, (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
			case 28:
				return ReduceConstant(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 29:
				return ReduceCondition(arg, (Environment) ((Environment) state[0]), (Globals) ((Globals) state[1]));
			case 30:
				return MatchWfeElements((Compound) ((Compound) state[0]), (Compound) ((Compound) state[1]), (Frame) arg, (Environment) ((Environment) state[2]), (Globals) ((Globals) state[3]));
			case 31:
				return MatchAnySegment((Compound) ((Compound) state[0]), (Compound) ((Compound) state[1]), (Frame) arg, (Environment) ((Environment) state[2]), (Globals) ((Globals) state[3]));
			case 32:
				return MatchTypedSegment((Compound) ((Compound) state[0]), (Compound) ((Compound) state[1]), (Frame) arg, (Environment) ((Environment) state[2]), (Globals) ((Globals) state[3]));
			case 33:
				return MatchSegmentPattern((Compound) ((Compound) state[0]), (Compound) ((Compound) state[1]), (Frame) arg, (Environment) ((Environment) state[2]), (Globals) ((Globals) state[3]));
			case 34:
				return MatchPairPattern((Compound) ((Compound) state[0]), (Frame) arg, (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
			case 35:
				return MatchRestCompound((Compound) ((Compound) state[0]), (Frame) arg, (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
			case 36:
				// arg is not read in this case: the frame comes from state[2], and only the cdr of
				// the first compound is passed on.
				return MatchSegmentInterleaved((Compound) ((Compound) state[0]).cdr, (Compound) ((Compound) state[1]), (Frame) ((Frame) state[2]), (Environment) ((Environment) state[3]), (Globals) ((Globals) state[4]));
			case 37:
				return BindSingleElement((Compound) ((Compound) state[0]), (Frame) arg, (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
			case 38:
				// Same steps as label 0, but the extended environment goes to Evaluate. Apply uses
				// this label for closure id 3.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				return Evaluate(InternalFunction.addjoinresult, (Globals) ((Globals) state[0]));
			}
			// A label outside 0 to 38 matches no case and returns null.
			return jlca_result;
		}
		
		/// <summary>
		/// Selects which matcher apply runs; only ids 0 to 3 have a branch there.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// Only env reaches the base class; cid alone decides the later behaviour of apply.
		/// </summary>
		public ConditionalClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Returns the continued evaluation when matching succeeds. Otherwise it falls back on exp:
		/// the empty stream for the call operator, exp itself for a symbol, or an exception.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable jlca_result = null;
			Flowable localvariable = null;
			object[] jlca_methodargs;
			switch (closureid)
			{
			case 3:  {
					// Example for id 3: if MatchSequence yields frames and exp is not the call
					// operator symbol, only the first frame is adjoined and evaluated. With the
					// call operator symbol, every frame is flat-mapped through label 38.
					localvariable = MatchSequence(args, env, globals);
					if (localvariable != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperatorSymbol)
						{
							jlca_result = Evaluate(env.adjoin((Frame) localvariable.getHead()), globals);
						}
						else
						{
							Flowable jlca_call;
							ConditionalClosure jlca_syncobj;
							int jlca_pos;
							// The one-element state array fits case 38 of call, which reads
							// Globals at state[0].
							jlca_methodargs = new object[]{globals};
							jlca_call = localvariable;
							jlca_syncobj = this;
							jlca_pos = 38;
							jlca_result = jlca_call.flatmap(new GenericInternalFunction(jlca_syncobj, jlca_pos, jlca_methodargs));
						}
					}
					break;
				}
			case 2:  {
					// Ids 2 and 1 have no flat-map path: they continue with the head frame
					// whatever exp is.
					localvariable = MatchNegation(args, env, globals);
					if (localvariable != KStream.theEmptyStream)
					{
						jlca_result = InitializeRules(env.adjoin((Frame) localvariable.getHead()), globals);
					}
					break;
				}
			case 1:  {
					localvariable = BindSingleTestFrame(args, env, globals);
					if (localvariable != KStream.theEmptyStream)
					{
						jlca_result = LookupTestBinding(env.adjoin((Frame) localvariable.getHead()), globals);
					}
					break;
				}
			case 0:  {
					// Id 0 mirrors id 3, but it rebuilds a segment list instead of evaluating, and
					// it flat-maps through label 0.
					localvariable = BuildSegmentFrame(args, env, globals);
					if (localvariable != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperatorSymbol)
						{
							jlca_result = RebuildSegmentList(env.adjoin((Frame) localvariable.getHead()), globals);
						}
						else
						{
							Flowable jlca_call2;
							ConditionalClosure jlca_syncobj2;
							int jlca_pos2;
							// Case 0 of call also expects only Globals in state, so the same
							// one-element layout is used.
							jlca_methodargs = new object[]{globals};
							jlca_call2 = localvariable;
							jlca_syncobj2 = this;
							jlca_pos2 = 0;
							jlca_result = jlca_call2.flatmap(new GenericInternalFunction(jlca_syncobj2, jlca_pos2, jlca_methodargs));
						}
					}
					break;
				}
			}
			// Nothing matched, so exp decides the result. For any other exp, including null,
			// UnknownErrorException is thrown with exp's text or a fixed message.
			if (localvariable == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperatorSymbol)
				{
					return KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					return exp;
				}
				else
				{
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
				}
			}
			// Holds the head-frame result or the flat-mapped stream, whichever branch ran.
			return jlca_result;
		}
	}
}
