/*
 * Resumes rule-evaluation steps: each continuation re-enters call with an integer label, an object
 * array of values captured when it was created, and the Sexp just produced upstream, and the label
 * decides which step runs next. Most labels unpack the array by fixed position, cast each entry to
 * the type the target method expects, and forward to a matching, binding, reduction or evaluation
 * method of this partial class. Several labels are filters that keep or drop a captured value
 * depending on whether arg is Globals.FALSE. Six labels adjoin an incoming frame to a captured
 * environment, run a test there, and either return the frame directly or flatmap the test's
 * results through a paired filter label. The position and type of every state entry is therefore a
 * contract with whatever code builds the GenericInternalFunction objects that name these labels,
 * including the ones built here.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	
	public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Set once from the constructor's cid; the dispatch in call does not read it, so which
		/// step runs depends only on the label and state passed in.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// Only env is handed to the ClosureAtom base; globals is not stored, and every label below
		/// that needs a Globals takes it from its own state array instead.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the step named by label. state holds the captured values in the exact order each
		/// case reads them, and arg is the value produced upstream, cast to Frame wherever a step
		/// needs a frame. For example, label 3 expects state = {pattern Compound, Environment,
		/// Globals} and a Frame as arg. A wrongly typed non-null entry throws InvalidCastException
		/// at the cast, and an array shorter than the case reads throws IndexOutOfRangeException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Stays null and is returned only when label matches no case, so an unknown label
			// yields null, not theEmptyStream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			switch (label)
			{
				
				// Ignores arg: all four inputs, the Frame included, come from state, so nothing
				// produced upstream affects this step.
				case 0: 
				{
					
					return this.MatchTypedKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
				}
				
				
				case 1: 
				{
					
					// Keep-or-drop filter: any arg other than Globals.FALSE returns the captured
					// Flowable in state[0] unchanged, and FALSE returns theEmptyStream. Labels 6,
					// 13, 17, 24, 28, 35, 37, 40, 42, 45, 47 and 50 use this same body, so each
					// expects a one-entry state holding a Flowable.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				case 2: 
				{
					
					// state[0] is a Compound whose cdr is passed on, so its first element is
					// skipped; state[1] is a second Compound passed whole. arg is not read, and
					// state needs five entries here.
					return this.MatchSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4])));
				}
				
				
				case 3: 
				{
					
					// Three-entry layout with arg as the Frame: state[0] is the Compound, state[1]
					// the environment and state[2] the globals. Labels 8, 19, 30, 39, 44, 49, 53,
					// 55, 56, 59, 60 and 62 read state in this same way.
					return this.MatchPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				case 4: 
				{
					
					// Two-entry layout: arg is passed through uncast as a Sexp, with state[0] the
					// environment and state[1] the globals. Labels 5, 9 to 12, 15, 16, 20 to 23,
					// 26, 27 and 31 to 34 expect the same two entries.
					return this.m20234(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				case 5: 
				{
					
					// Same two-entry layout as label 4; only the target method differs.
					return this.z120233(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				case 6: 
				{
					
					// Same keep-or-drop filter as label 1.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				case 7: 
				{
					
					// Three-entry layout with a Sexp rather than a Compound in state[0], and arg
					// cast to Frame. Labels 18, 29, 38, 43, 48, 54 and 58 read state in this same
					// way.
					return this.m20248(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				case 8: 
				{
					
					// Compound layout as in label 3.
					return this.z120231(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				case 9: 
				{
					
					// Two-entry layout as in label 4.
					return this.z120277(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				case 10: 
				{
					
					// Two-entry layout as in label 4.
					return this.m20276(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				
				case 11: 
				{
					
					// Two-entry layout as in label 4.
					return this.z120275(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				case 12: 
				{
					
					// Two-entry layout as in label 4.
					return this.m20274(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				
				case 13: 
				{
					
					// This is the filter named by case 14. state[0] is the frame captured
					// there, so it passes or vanishes as a whole.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				case 14: 
				{
					
					// Adjoin-and-test step: arg must be a Frame, state[0] the environment it
					// extends and state[1] the globals. The frame itself is what this step returns
					// when it survives.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = null;
					// The test runs in the environment extended by arg, so it sees the bindings in
					// this frame on top of those already in state[0].
					continuation = this.z120279(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
					// No results at all means the frame is rejected; this is checked before the
					// singleton test, so an empty stream never reaches the FALSE comparison.
					if (continuation == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// Two ways to keep the frame. A single result is decided here without
						// building a filter object; several results go through flatmap to label
						// 13, which emits the frame once for each non-FALSE result. For example,
						// two non-FALSE values and one FALSE yield the frame twice.
						if (continuation.isSingletonStream())
						{
							// For a singleton, the returned Flowable is itself compared with
							// Globals.FALSE, so a lone non-FALSE value returns arg unchanged and a
							// lone FALSE drops it.
							if (continuation != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								return arg;
							else
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
							return continuation.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{ arg }));
					}
				}
				
				
				case 15: 
				{
					
					// Two-entry layout as in label 4.
					return this.ReduceConstant(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				case 16: 
				{
					
					// Two-entry layout as in label 4.
					return this.ReduceCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				case 17: 
				{
					
					// Same keep-or-drop filter as label 1.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				case 18: 
				{
					
					// Sexp layout as in label 7.
					return this.BindExpression2(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				case 19: 
				{
					
					// Compound layout as in label 3.
					return this.MatchWholeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				case 20: 
				{
					
					// Two-entry layout as in label 4.
					return this.m20334(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				case 21: 
				{
					
					// Two-entry layout as in label 4.
					return this.z120333(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				case 22: 
				{
					
					// Two-entry layout as in label 4.
					return this.m20332(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				
				case 23: 
				{
					
					// Two-entry layout as in label 4.
					return this.z120331(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				
				case 24: 
				{
					
					// Per-result filter for label 25; state[0] is the frame captured there.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				case 25: 
				{
					
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = null;
					// Same adjoin-and-test sequence as label 14, with z120335 as the test and
					// label 24 as the filter. Each test label is paired with the filter label just
					// below it, so renumbering either one means changing the number inside the
					// flatmap call too.
					continuation = this.z120335(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
					if (continuation == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						if (continuation.isSingletonStream())
						{
							if (continuation != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								return arg;
							else
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
							return continuation.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[]{ arg }));
					}
				}
				
				
				case 26: 
				{
					
					// Two-entry layout as in label 4.
					return this.NormalizeCandidate(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				case 27: 
				{
					
					// Two-entry layout as in label 4.
					return this.ReduceCandidateFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				case 28: 
				{
					
					// Same keep-or-drop filter as label 1.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				case 29: 
				{
					
					// Sexp layout as in label 7.
					return this.BindExpression3(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				
				case 30: 
				{
					
					// Compound layout as in label 3.
					return this.MatchCompoundFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				case 31: 
				{
					
					// Two-entry layout as in label 4.
					return this.NormalizeFalseValue(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				case 32: 
				{
					
					// Two-entry layout as in label 4.
					return this.ReduceFalseAssertion(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				case 33: 
				{
					
					// Two-entry layout as in label 4.
					return this.KeepFalseOnly(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				
				
				case 34: 
				{
					
					// Two-entry layout as in label 4.
					return this.ReduceFalseBranch(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
				}
				
				
				
				case 35: 
				{
					
					// Per-result filter for label 36; state[0] is the frame captured there.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				case 36: 
				{
					
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = null;
					// This has the same adjoin-and-test shape, with QueryAll as the test.
					// Multi-valued results are passed to label 35 together with the frame.
					continuation = this.QueryAll(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
					if (continuation == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						if (continuation.isSingletonStream())
						{
							if (continuation != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								return arg;
							else
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
							return continuation.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, new object[]{ arg }));
					}
				}
				
				
				case 37: 
				{
					
					// Same keep-or-drop filter as label 1.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				case 38: 
				{
					
					// Sexp layout as in label 7.
					return this.BindValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				
				case 39: 
				{
					
					// Compound layout as in label 3.
					return this.MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				
				case 40: 
				{
					
					// Per-result filter for label 41; state[0] is the frame captured there.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				case 41: 
				{
					
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = null;
					// Adjoin-and-test as in label 14, with ReduceItems as the test; several
					// results are filtered through label 40 with the frame as its only captured
					// value.
					continuation = this.ReduceItems(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
					if (continuation == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						if (continuation.isSingletonStream())
						{
							if (continuation != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								return arg;
							else
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
							return continuation.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 40, new object[]{ arg }));
					}
				}
				
				
				case 42: 
				{
					
					// Same keep-or-drop filter as label 1.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				case 43: 
				{
					
					// Sexp layout as in label 7.
					return this.BindTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				
				case 44: 
				{
					
					// Compound layout as in label 3.
					return this.EvaluateSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				
				case 45: 
				{
					
					// Per-result filter for label 46; state[0] is the frame captured there.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				case 46: 
				{
					
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = null;
					// Adjoin-and-test as in label 14, with VerifyLinearPattern as the test; a
					// single FALSE result drops the frame, and several results are filtered
					// through label 45.
					continuation = this.VerifyLinearPattern(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
					if (continuation == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						if (continuation.isSingletonStream())
						{
							if (continuation != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								return arg;
							else
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
							return continuation.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 45, new object[]{ arg }));
					}
				}
				
				
				case 47: 
				{
					
					// Same keep-or-drop filter as label 1.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				case 48: 
				{
					
					// Sexp layout as in label 7.
					return this.BindExpressionFrame2(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				
				case 49: 
				{
					
					// Compound layout as in label 3.
					return this.EvaluateSegmentRule(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				
				case 50: 
				{
					
					// Per-result filter for label 51; state[0] is the frame captured there.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				case 51: 
				{
					
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = null;
					// Adjoin-and-test as in label 14, with ResolveBindings as the test; several
					// results are filtered through label 50.
					continuation = this.ResolveBindings(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
					if (continuation == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						if (continuation.isSingletonStream())
						{
							if (continuation != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								return arg;
							else
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
							return continuation.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 50, new object[]{ arg }));
					}
				}
				
				
				case 52: 
				{
					
					// Like label 0, this ignores arg and takes the Sexp, Frame, Environment and
					// Globals from a four-entry state.
					return this.MatchDirective(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
				}
				
				
				case 53: 
				{
					
					// Compound layout as in label 3.
					return this.EvaluateSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				case 54: 
				{
					
					// Sexp layout as in label 7.
					return this.m20492(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				
				case 55: 
				{
					
					// Compound layout as in label 3.
					return this.z120485(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				case 56: 
				{
					
					// Compound layout as in label 3.
					return this.m20528(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				case 57: 
				{
					
					// Like label 0, this ignores arg and reads all four inputs from state.
					return this.MatchExpression4(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
				}
				
				case 58: 
				{
					
					// Sexp layout as in label 7.
					return this.BindExpressionFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				
				case 59: 
				{
					
					// Compound layout as in label 3.
					return this.MatchWholeList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				
				case 60: 
				{
					
					// Compound layout as in label 3.
					return this.BindNegationRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
				case 61: 
				{
					
					// Like label 2, this passes the cdr of state[0] and the whole Compound in
					// state[1], ignores arg, and needs five state entries.
					return this.EvaluateRuleSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4])));
				}
				
				
				
				case 62: 
				{
					
					// Compound layout as in label 3.
					return this.BindAndRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
				}
				
				
			}
			
			// Reached only when no case matched, since every case returns, so this yields null for
			// an unknown label.
			return result;
		}
	}
}
