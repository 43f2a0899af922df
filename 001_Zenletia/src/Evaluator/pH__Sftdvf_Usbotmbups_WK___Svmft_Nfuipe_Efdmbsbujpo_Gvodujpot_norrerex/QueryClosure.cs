/*
 * Rewrites an argument list into a new expression by pattern matching. apply picks one of four
 * rules by closureid, matches the arguments into Flowable streams of Frame bindings, and then
 * builds the result from those bindings in the closure's environment. KStream.theEmptyStream
 * stands for "no match". Variable-length parts are bound to SegmentAtom values whose end is moved
 * forward to try each split point. Any step that must continue after a stream produces values is
 * packed into a GenericInternalFunction (for flatmap) or a GenericPromise (for interleave). That
 * object holds its inputs in an object array and re-enters through call with a numeric label, so
 * each label's casts in call must match the array built where that label is created.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex
{
	/// <summary>
	/// A closure whose behaviour is chosen by closureid. The env it inherits from ClosureAtom is
	/// the environment that matched frames are adjoined to before a result is built, and it is also
	/// stored in continuation state arrays.
	/// </summary>
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// cid selects the rule apply runs; only 0 to 3 have a case there. env is passed on to the
		/// base closure.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Re-entry point for every deferred step in this class. Labels 0, 2, 4, 6, 8, 10, 12, 14
		/// and 17 come from GenericPromise objects: they take all inputs from state and ignore arg.
		/// The other labels come from flatmap and take the current Frame from arg. The cast order
		/// in each case must match the state array built at the creation site.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch(label)
			{
				
				
				case 0:
					result = EvaluateSymbolTerm(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				
				
				case 1:
					result = BindSymbolValue(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				
				case 2:
					// Resumes ExpandBindingList with S2 one element longer. state[0] is where the
					// previous segment ended, so passing its cdr moves the split forward. state[2]
					// is the frame saved before S2 was bound, so S2 is bound afresh rather than
					// twice. Labels 4, 8, 10 and 14 resume their loops the same way.
					result = ExpandBindingList(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				
				case 3:
					result = EvaluateBindingList(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				
				case 4:
					result = ExpandSelectList(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				
				case 5:
					// Rule 1 under CallXOperator: each matched frame, not just the first, is
					// adjoined to env and rebuilt. The static addjoinresult is written and read
					// within this one case.
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result = BuildFilterQuery(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				
				case 6:
					result = EvaluateFormOperand(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				
				
				case 7:
					result = CollectOperandTail(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				
				case 8:
					result = InterleaveOperands(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				
				case 9:
					result = EvaluateOperandSequence(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				
				case 10:
					result = ExpandOperandList(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				
				case 11:
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result = BuildSelectQuery(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
				
				case 12:
					result = EvaluateExpression(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				
				
				case 13:
					result = BindLastArgument(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				
				case 14:
					result = ExpandSegmentList(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				
				case 15:
					result = EvaluateSegmentList(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				
				case 16:
					// Reached once the element skipped by label 17 has passed its check. The
					// segment-matching loop restarts at state[0], with Content extended to end
					// there.
					result = ExpandSegmentOperands(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Globals) state[2]));
					break;
				
				
				case 17:
					// Before Content may grow past state[0].car, that element must pass
					// EvaluateOrSkip against the frame that has no Content binding. Frames that
					// survive continue at label 16 with the list after it.
					Flowable result17 = EvaluateOrSkip(((Compound) state[0]).car, ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					QueryClosure caller17 = this;
					int return17 = 16;
					object[] state17 = {((Compound) state[0]).cdr, ((Compound) state[1]), ((Globals) state[4])};
					result = result17.flatmap(new GenericInternalFunction(caller17, return17, state17));
					break;
				
				
				case 18:
					result = ExpandSegmentOperands(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Globals) state[2]));
					break;
				
				
				case 19:
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result = BuildJoinExpression(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				
			}
			return result;
		}
		int closureid = 0;
		/// <summary>
		/// Runs the rule chosen by closureid on args. If args match, the first frame, or under
		/// CallXOperator every frame, is adjoined to env and handed to that rule's builder. If they
		/// do not match, the result falls back to exp as described below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable env2 = null;
			Flowable vals = null;
			
			switch(closureid)
			{
				
				
				// Rule 3: (Props (PropertyMarker ...)) is rebuilt by BuildJoinExpression.
				case 3:
						vals = BindOneArgument(args, env, globals);
						if (vals != KStream.theEmptyStream)
						{
							// Outside CallXOperator only the head frame is used, so when several
							// splits match, the shortest-segment match found first wins.
							if (exp != LispSymbols.CallXOperator)
							{
								env2 = BuildJoinExpression(env.adjoin(((Frame) vals.getHead())), globals);
							}
							else
							{
								Flowable result19 = vals;
								QueryClosure caller19 = this;
								int return19 = 19;
								object[] state19 = {globals};
								env2 = result19.flatmap(new GenericInternalFunction(caller19, return19, state19));
							}
						}
				break;
				
				
				// Rule 2: (PropsList (PropertyMarker ...)) with one modifier form and one bare
				// GetPropertyMarker form inside, rebuilt by BuildSelectQuery.
				case 2:
						vals = BindPairArguments(args, env, globals);
						if (vals != KStream.theEmptyStream)
						{
							if (exp != LispSymbols.CallXOperator)
							{
								env2 = BuildSelectQuery(env.adjoin(((Frame) vals.getHead())), globals);
							}
							else
							{
								Flowable result11 = vals;
								QueryClosure caller11 = this;
								int return11 = 11;
								object[] state11 = {globals};
								env2 = result11.flatmap(new GenericInternalFunction(caller11, return11, state11));
							}
						}
				break;
				
				
				// Rule 1: (PropsList (PropertyMarker ...)) whose last operand is a bare
				// PercentSetProperty form, rebuilt by BuildFilterQuery.
				case 1:
						vals = BindTwoArguments(args, env, globals);
						if (vals != KStream.theEmptyStream)
						{
							if (exp != LispSymbols.CallXOperator)
							{
								env2 = BuildFilterQuery(env.adjoin(((Frame) vals.getHead())), globals);
							}
							else
							{
								Flowable result5 = vals;
								QueryClosure caller5 = this;
								int return5 = 5;
								object[] state5 = {globals};
								env2 = result5.flatmap(new GenericInternalFunction(caller5, return5, state5));
							}
						}
				break;
				
				
				// Rule 0 has no CallXOperator branch: it matches a plain two-element list and uses
				// its single frame.
				case 0:
						vals = BindFilterArguments(args, env, globals);
						if (vals != KStream.theEmptyStream)
						{
							env2 = BuildProjectQuery(env.adjoin(((Frame) vals.getHead())), globals);
						}
				break;
				
			}
			// When no rule matched, CallXOperator gets the empty stream and a SymbolAtom is
			// returned unchanged. Anything else raises UnknownErrorException; a null exp is
			// reported as "Out of the language".
			if (vals == KStream.theEmptyStream)
				if (exp == LispSymbols.CallXOperator)
					env2 = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					env2 = exp; // atomic expression and data
				else
					throw new UnknownErrorException(((exp == null)?"Out of the language":exp.ToString()));
			return env2;
		}
		/// <summary>
		/// Matches exactly two elements: the first is bound to Props and the second must be a
		/// PropertyMarker form. For example, (p (PropertyMarker ...)) binds Props to p, while lists
		/// of one or three elements give the empty stream.
		/// </summary>
		public Flowable BindOneArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Props, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
				{
					return ResolveOperands(exp.car, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ResolveOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression is used as the matched form, and
			// its cdr is the form's operand list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.PropertyMarker)) != null)
			{
				return (EvaluateSegmentOperands((((Compound) exp).cdr), cframe, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateSegmentOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegmentOperands(exp, exp, cframe, globals);
		}
		
		/// <summary>
		/// Splits the operands into Content, a leading segment, followed by Name, TypeSymbol and an
		/// ArgsMarker form. It tries the shortest Content first. For example, (x n t (ArgsMarker a)
		/// (GetPropertyMarker) v) fails with Content empty because t is not an ArgsMarker form.
		/// After x passes EvaluateOrSkip, Content becomes (x) and the rest matches: Name=n,
		/// TypeSymbol=t, Args=(a), Imps empty and SetProperty=v.
		/// </summary>
		public Flowable ExpandSegmentOperands(Compound exp, Compound iseg, Frame cframe, Globals globals)
		{
			Flowable result = null;
			// Kept without the Content binding so that resumed calls (labels 16 and 18) bind
			// Content fresh on top of it.
			Frame current = cframe;
			Flowable allNumbers = cframe;
			// Starts and ends at the same position, so Content begins empty.
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Binding(LispSymbols.Content, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((result = BindThreeArguments(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable result24 = result;
					QueryClosure caller24 = this;
					int return24 = 17;
					object[] state24 = {exp, iseg, current, env, globals};
					// The match for this split is returned at once, interleaved with a promise for
					// label 17 that goes on to try longer Content segments.
					return result24.interleave(new GenericPromise(caller24, return24, state24));
				}
				// The element about to be taken into Content must not be a bare WriteonlyModifier
				// or ReadonlyModifier form. If it is, no longer segment is possible and the whole
				// match fails.
				if ((allNumbers = EvaluateOrSkip(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// EvaluateOrSkip passes back the frame it was given, so the loop normally
					// continues in place. Any other stream is fanned out through label 18, which
					// restarts the loop for each frame.
					if (allNumbers.isSingletonStream())
						cframe = ((Frame) allNumbers.getHead());
					else
					{
						Flowable result25 = allNumbers;
						QueryClosure caller25 = this;
						int return25 = 18;
						object[] state25 = {exp, iseg, globals};
						return result25.flatmap(new GenericInternalFunction(caller25, return25, state25));
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// The SegmentAtom is shared with the Content binding already in cframe, so moving
				// its end grows the bound segment without adding a new binding.
				segmentAtom.setEnd(exp);
			}
			// exp is nil here, so this yields the empty stream; every real match is returned from
			// inside the loop.
			return BindThreeArguments(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A negated test. It gives back cframe only when EvaluateWithPromise finds nothing, and
		/// gives the empty stream when exp is a bare modifier form.
		/// </summary>
		public Flowable EvaluateOrSkip(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable throwaway;
			if ((throwaway = EvaluateWithPromise(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Binds the first two elements to Name and TypeSymbol. The third must be an ArgsMarker
		/// form, and the elements after it are matched at label 15. Fewer than three elements give
		/// the empty stream.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Name, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.TypeSymbol, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable result26 = ResolveFunctorOperand(exp.car, cframe, env, globals);
				QueryClosure caller26 = this;
				int return26 = 15;
				object[] state26 = {exp.cdr, env, globals};
				return result26.flatmap(new GenericInternalFunction(caller26, return26, state26));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegmentList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Imps to a leading segment with no test on its elements. It returns the first split
		/// where the rest is (GetPropertyMarker) followed by one element, and label 14 extends the
		/// segment by one.
		/// </summary>
		public Flowable ExpandSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame current = cframe;
			Flowable result = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Imps, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((result = ExpandListTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable result27 = result;
					QueryClosure caller27 = this;
					int return27 = 14;
					object[] state27 = {exp, iseg, current, env, globals};
					return result27.interleave(new GenericPromise(caller27, return27, state27));
				}

				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return ExpandListTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The head must be a GetPropertyMarker form with no operands. What follows it goes to
		/// BindLastArgument through label 13.
		/// </summary>
		public Flowable ExpandListTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result28 = ResolveListOperand(exp.car, cframe, env, globals);
				QueryClosure caller28 = this;
				int return28 = 13;
				object[] state28 = {exp.cdr, env, globals};
				return result28.flatmap(new GenericInternalFunction(caller28, return28, state28));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when exactly one element is left, which becomes SetProperty; zero or two
		/// or more give the empty stream.
		/// </summary>
		public Flowable BindLastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.SetProperty, ((Flowable) exp.car)));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ResolveListOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.GetPropertyMarker)) != null)
			{
				return (CheckEndOfList((((Compound) exp).cdr), cframe, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The matched form must have had no operands; (GetPropertyMarker x) fails here.
		/// </summary>
		public Flowable CheckEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ResolveFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ArgsMarker)) != null)
			{
				return (EvaluateFunctorTail((((Compound) exp).cdr), cframe, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentArgument(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Args covers the whole operand list of the ArgsMarker form as one segment that ends at
		/// nil.
		/// </summary>
		public Flowable BindSegmentArgument(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(LispSymbols.Args, new SegmentAtom(exp, ((Compound) Compound.nil))));
		}
		
		/// <summary>
		/// Tests exp as a bare WriteonlyModifier form, interleaved with a promise (label 12) that
		/// tests it as a bare ReadonlyModifier form. Either test yields the unchanged frame.
		/// </summary>
		public Flowable EvaluateWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame continuation = cframe;

			Flowable throwaway;
			throwaway = EvaluateFunctorHead(exp, cframe, env, globals);
			Flowable result29 = throwaway;
			QueryClosure caller29 = this;
			int return29 = 12;
			object[] state29 = {exp, continuation, env, globals};
			return result29.interleave(new GenericPromise(caller29, return29, state29));
		}
		
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (EvaluateFunctorCall(exp, cframe, env, globals));
		}

		public Flowable EvaluateFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ReadonlyModifier)) != null)
			{
				return (CheckNilTailFrame((((Compound) exp).cdr), cframe, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckNilTailFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.WriteonlyModifier)) != null)
			{
				return (EnsureNilTail((((Compound) exp).cdr), cframe, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable EnsureNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds the rule-3 result from the adjoined bindings. Props comes first, then a
		/// PropertyMarker part. That part holds Content combined by appendFunc, then Name,
		/// TypeSymbol, an ArgsMarker part holding Args, and a GetPropertyMarker part. The
		/// GetPropertyMarker part nests SeqMarker, ReturnMarker, DotMarker, and an Arrow of
		/// SuperKeyword together with Name. SetProperty comes last. Every symbol read here must
		/// have been bound while matching or be reachable from env.
		/// </summary>
		public Flowable BuildJoinExpression(Environment env, Globals globals)
		{
			return (env.lookupVariable(LispSymbols.InsertPropDecl).apply(
				env.lookupVariable(LispSymbols.Props).cross(Compound.consFunc, env.lookupVariable(LispSymbols.PropertyMarker).apply(
					env.lookupVariable(LispSymbols.Content).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.Name).cross(Compound.consFunc, env.lookupVariable(LispSymbols.TypeSymbol).cross(Compound.consFunc, env.lookupVariable(LispSymbols.ArgsMarker).apply(
						env.lookupVariable(LispSymbols.Args).cross(Compound.appendFunc, ((Flowable) Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.GetPropertyMarker).apply(
						env.lookupVariable(LispSymbols.SeqMarker).apply(
						env.lookupVariable(LispSymbols.ReturnMarker).apply(
						env.lookupVariable(LispSymbols.DotMarker).apply(
						env.lookupVariable(LispSymbols.Arrow).apply(env.lookupVariable(LispSymbols.SuperKeyword).apply(((Compound) Compound.nil), null, globals).cross(Compound.consFunc, ((Flowable) Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.Name).cross(Compound.consFunc, ((Flowable) Compound.nil))), null, globals).cross(Compound.consFunc, ((Flowable) Compound.nil)), null, globals).cross(Compound.consFunc, ((Flowable) Compound.nil)), null, globals).cross(Compound.consFunc, ((Flowable) Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.SetProperty).cross(Compound.consFunc, ((Flowable) Compound.nil))))))), null, globals).cross(Compound.consFunc, ((Flowable) Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Has the same shape as BindOneArgument, but binds PropsList and sends the PropertyMarker
		/// operands to ExpandOperandList.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.PropsList, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
				{
					return ResolveSingleOperand(exp.car, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ResolveSingleOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.PropertyMarker)) != null)
			{
				return (EvaluateOperandTail((((Compound) exp).cdr), cframe, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateOperandTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandOperandList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S1 to a leading segment with no element test. It stops at the first split whose
		/// next element is a bare modifier form, and label 10 tries later splits.
		/// </summary>
		public Flowable ExpandOperandList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame current = cframe;
			Flowable result = null;

			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Binding(LispSymbols.S1, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((result = EvaluateOperandHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable result30 = result;
					QueryClosure caller30 = this;
					int return30 = 10;
					object[] state30 = {exp, iseg, current, env, globals};
					return result30.interleave(new GenericPromise(caller30, return30, state30));
				}

				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return EvaluateOperandHead(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// The head must be a bare WriteonlyModifier or ReadonlyModifier form. Only exp.cdr is
		/// carried to label 9, so that element belongs to no segment and is left out of the rebuilt
		/// list.
		/// </summary>
		public Flowable EvaluateOperandHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result31 = EvaluateHeadOperand(exp.car, cframe, env, globals);
				QueryClosure caller31 = this;
				int return31 = 9;
				object[] state31 = {exp.cdr, env, globals};
				return result31.flatmap(new GenericInternalFunction(caller31, return31, state31));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveOperands(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the elements between the modifier form and the next bare GetPropertyMarker
		/// form. Label 8 tries later GetPropertyMarker positions.
		/// </summary>
		public Flowable InterleaveOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame current = cframe;
			Flowable result = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.S2, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((result = EvaluateTailOperand(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable result32 = result;
					QueryClosure caller32 = this;
					int return32 = 8;
					object[] state32 = {exp, iseg, current, env, globals};
					return result32.interleave(new GenericPromise(caller32, return32, state32));
				}

				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return EvaluateTailOperand(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// On a match, the GetPropertyMarker element itself is dropped. Label 7 binds everything
		/// after it to S3.
		/// </summary>
		public Flowable EvaluateTailOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result33 = ResolveTailOperand(exp.car, cframe, env, globals);
				QueryClosure caller33 = this;
				int return33 = 7;
				object[] state33 = {exp.cdr, env, globals};
				return result33.flatmap(new GenericInternalFunction(caller33, return33, state33));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CollectOperandTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S3 takes the entire remainder as one segment ending at nil, so this step cannot fail.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(LispSymbols.S3, new SegmentAtom(exp, ((Compound) Compound.nil))));
		}
		
		public Flowable ResolveTailOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.GetPropertyMarker)) != null)
			{
				return (CheckTailNil((((Compound) exp).cdr), cframe, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckTailNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Like EvaluateWithPromise but resuming at label 6. It passes the frame unchanged when exp
		/// is a bare WriteonlyModifier or ReadonlyModifier form.
		/// </summary>
		public Flowable EvaluateHeadOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame continuation = cframe;

			Flowable throwaway;
			throwaway = ResolveFormHead(exp, cframe, env, globals);
			Flowable result34 = throwaway;
			QueryClosure caller34 = this;
			int return34 = 6;
			object[] state34 = {exp, continuation, env, globals};
			return result34.interleave(new GenericPromise(caller34, return34, state34));
		}
		
		public Flowable EvaluateFormOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (EvaluateFormTail(exp, cframe, env, globals));
		}
		
		public Flowable EvaluateFormTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ReadonlyModifier)) != null)
			{
				return (CheckFormNil((((Compound) exp).cdr), cframe, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckFormNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ResolveFormHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.WriteonlyModifier)) != null)
			{
				return (CheckFormNilTail((((Compound) exp).cdr), cframe, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckFormNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rebuilds rule 2's list without the modifier and GetPropertyMarker forms. For example, (L
		/// (PropertyMarker a (WriteonlyModifier) b (GetPropertyMarker) c d)) gives S1=(a), S2=(b)
		/// and S3=(c d). Segment is then applied to L, combined with a PropertyMarker part holding
		/// a b c d.
		/// </summary>
		public Flowable BuildSelectQuery(Environment env, Globals globals)
		{
			return (env.lookupVariable(LispSymbols.Segment).apply(
				env.lookupVariable(LispSymbols.PropsList).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.PropertyMarker).apply(
					env.lookupVariable(LispSymbols.S1).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.S2).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.S3).cross(Compound.appendFunc, ((Flowable) Compound.nil))))
					, null, globals).cross(Compound.consFunc, ((Flowable) Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Binds PropsList and requires the second and last element to be a PropertyMarker form,
		/// whose operands are matched by ExpandSelectList.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.PropsList, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				if (exp.cdr == Compound.nil)
				{
					return ResolveSelectOperand(exp.car, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ResolveSelectOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.PropertyMarker)) != null)
			{
				return (EvaluateSelectTail((((Compound) exp).cdr), cframe, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateSelectTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSelectList(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S1 to the elements before a bare modifier form. Label 4 tries later modifier
		/// positions when several are present.
		/// </summary>
		public Flowable ExpandSelectList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame current = cframe;
			Flowable result = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.S1, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((result = ResolveSelectTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable result35 = result;
					QueryClosure caller35 = this;
					int return35 = 4;
					object[] state35 = {exp, iseg, current, env, globals};
					return result35.interleave(new GenericPromise(caller35, return35, state35));
				}

				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return ResolveSelectTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The head is tested by EvaluateBindingItem. The elements after it go to label 3 to be
		/// matched against the PercentSetProperty ending.
		/// </summary>
		public Flowable ResolveSelectTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result36 = EvaluateBindingItem(exp.car, cframe, env, globals);
				QueryClosure caller36 = this;
				int return36 = 3;
				object[] state36 = {exp.cdr, env, globals};
				return result36.flatmap(new GenericInternalFunction(caller36, return36, state36));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateBindingList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandBindingList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the elements after the modifier. ResolveBindingHead needs exactly one
		/// element left, so the only split that can succeed leaves S2 as everything except that
		/// last element.
		/// </summary>
		public Flowable ExpandBindingList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame current = cframe;
			Flowable result = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Binding(LispSymbols.S2, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((result = ResolveBindingHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable result37 = result;
					QueryClosure caller37 = this;
					int return37 = 2;
					object[] state37 = {exp, iseg, current, env, globals};
					return result37.interleave(new GenericPromise(caller37, return37, state37));
				}
				
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return ResolveBindingHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only on a one-element tail whose element is a PercentSetProperty form with no
		/// operands.
		/// </summary>
		public Flowable ResolveBindingHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return CheckBindingPair(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckBindingPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.PercentSetProperty)) != null)
			{
				return (CheckBindingNil((((Compound) exp).cdr), cframe, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckBindingNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes only when exp is a bare WriteonlyModifier or ReadonlyModifier form. Label 1 then
		/// binds the form itself to ReadWriteModifier in each resulting frame.
		/// </summary>
		public Flowable EvaluateBindingItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable throwaway;

			throwaway = EvaluateBindingPromise(exp, cframe, env, globals);
			Flowable result38 = throwaway;
			QueryClosure caller38 = this;
			int return38 = 1;
			object[] state38 = {exp, env, globals};
			return result38.flatmap(new GenericInternalFunction(caller38, return38, state38));
		}

		public Flowable BindSymbolValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.ReadWriteModifier, exp));
			return cframe;
		}
		
		/// <summary>
		/// Tests WriteonlyModifier first and defers the ReadonlyModifier test to label 0.
		/// </summary>
		public Flowable EvaluateBindingPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame continuation = cframe;

			Flowable throwaway;
			throwaway = ResolveSymbolHead(exp, cframe, env, globals);
			Flowable result39 = throwaway;
			QueryClosure caller39 = this;
			int return39 = 0;
			object[] state39 = {exp, continuation, env, globals};
			return result39.interleave(new GenericPromise(caller39, return39, state39));
		}
		
		public Flowable EvaluateSymbolTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (ResolveSymbolTerm(exp, cframe, env, globals));
		}
		
		public Flowable ResolveSymbolTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ReadonlyModifier)) != null)
			{
				return (CheckSymbolNil((((Compound) exp).cdr), cframe, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckSymbolNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ResolveSymbolHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.WriteonlyModifier)) != null)
			{
				return (CheckSymbolTailNil((((Compound) exp).cdr), cframe, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckSymbolTailNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rebuilds rule 1's list from PropsList and a PropertyMarker part holding S1 then S2. The
		/// modifier form and the trailing PercentSetProperty form are omitted.
		/// </summary>
		public Flowable BuildFilterQuery(Environment env, Globals globals)
		{
			return (env.lookupVariable(LispSymbols.Segment).apply(
				env.lookupVariable(LispSymbols.PropsList).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.PropertyMarker).apply(
					env.lookupVariable(LispSymbols.S1).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.S2).cross(Compound.appendFunc, ((Flowable) Compound.nil)))
					, null, globals).cross(Compound.consFunc, ((Flowable) Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Matches only when Length() is exactly 2, binding PropsList and NewProp in that order.
		/// Both cdr steps stay within the two checked elements.
		/// </summary>
		public Flowable BindFilterArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.PropsList, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.NewProp, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// For (L x) the result is Segment applied to L combined with x by consFunc onto nil.
		/// </summary>
		public Flowable BuildProjectQuery(Environment env, Globals globals)
		{
			return (env.lookupVariable(LispSymbols.Segment).apply(
				env.lookupVariable(LispSymbols.PropsList).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.NewProp).cross(Compound.consFunc, ((Flowable) Compound.nil))), null, globals));
		}
	}
}
