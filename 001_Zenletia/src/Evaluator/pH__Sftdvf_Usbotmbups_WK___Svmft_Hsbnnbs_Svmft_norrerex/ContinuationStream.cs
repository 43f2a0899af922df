/*
 * Rewrites an argument list by finding one marker element in it and rebuilding the list around
 * that marker, with the variant chosen by closureid. Variant 0 accepts an AbstractKeyword marker
 * with no arguments; variants 1 to 3 accept an UpgradeTodo marker and rebuild under IfKeyword,
 * WhileKeyword or ForKeyword. Each variant runs a chain of Match methods that slides a split point
 * along the list, binding the elements before the marker to Slot1, the marker's arguments to
 * Params and the elements after it to Slot2 in a Frame. Later alternatives are produced lazily:
 * call receives a numbered label with a saved state array and resumes the step that label stands
 * for. A Build method then reads the bindings from the closure's environment adjoined with the
 * frame and applies a looked-up value to the reassembled list.
 */
using Zenletia.Evaluator;

using System;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;

	/// <summary>
	/// A closure whose behaviour is fixed by closureid at construction; every Match and Build
	/// method below is shared machinery, repeated once per variant with its own label numbers.
	/// </summary>
	public class ContinuationStream:ClosureAtom
	{
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable _proc=null;
			// Each case matches, then either builds from the first matching frame only (any exp
			// other than CallXOperator) or, when exp is CallXOperator, flatmaps every matching
			// frame through the variant's build label so all rewrites come back as a stream.
			switch (closureid)
			{
				
				// For variant: its continuation labels are 9 (rest), 10 (next split point) and 11
				// (build).
				case 3:
					_proc = MatchFor(args, env, globals); 
					if (_proc != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildFor(env.adjoin((Frame) _proc.getHead()), globals);
						else
						{
							// The state array carries only globals because the build label takes
							// the frame from the streamed element and the environment from this
							// closure's env field.
							Flowable __f = _proc;
							ContinuationStream __c = this;
							int __label = 11; object[] __state=new object[1];
							__state[0]=globals;
							result = __f.flatmap(
											new GenericInternalFunction(__c, __label, __state));
						}
					}
					break;
				
				// While variant: labels 6, 7 and 8.
				case 2:
					_proc = MatchWhile(args, env, globals); 
					if (_proc != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildWhile(env.adjoin((Frame) _proc.getHead()), globals);
						else
						{
							Flowable __f = _proc;
							ContinuationStream __c = this;
							int __label = 8; object[] __state=new object[1];
							__state[0]=globals;
							result = __f.flatmap(
											new GenericInternalFunction(__c, __label, __state));
						}
					}
					break;
				
				// If variant: labels 3, 4 and 5.
				case 1:
					_proc = MatchIf(args, env, globals); 
					if (_proc != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildIf(env.adjoin((Frame) _proc.getHead()), globals);
						else
						{
							Flowable __f = _proc;
							ContinuationStream __c = this;
							int __label = 5; object[] __state=new object[1];
							__state[0]=globals;
							result = __f.flatmap(
											new GenericInternalFunction(__c, __label, __state));
						}
					}
					break;
				
				// Abstract variant: labels 0, 1 and 2.
				case 0:
					_proc = MatchAbstract(args, env, globals); 
					if (_proc != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildAbstract(env.adjoin((Frame) _proc.getHead()), globals);
						else
						{
							Flowable __f = _proc;
							ContinuationStream __c = this;
							int __label = 2; object[] __state=new object[1];
							__state[0]=globals;
							result = __f.flatmap(
											new GenericInternalFunction(__c, __label, __state));
						}
					}
					break;
				
				// An id outside 0 to 3 leaves _proc and result null, so the fallback below is
				// skipped and null is returned.
				default: {
					break; }
				
			}
			// No match: in all-matches mode the answer is an empty stream; a bare SymbolAtom is
			// returned unchanged; anything else raises UnknownErrorException, using the fixed
			// message text when exp is null.
			if (_proc == KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(
							exp == null?"Out of the language":exp.ToString());
				
			return result;
		}
		
		/// <summary>
		/// Selects the variant: 0 Abstract, 1 If, 2 While, 3 For.
		/// </summary>
		private int closureid = 0;
		public ContinuationStream(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Resumes a deferred step. Labels fall into three groups per variant: 0, 3, 6 and 9 bind
		/// the tail after a matched marker; 1, 4, 7 and 10 retry the segment search one element
		/// further on; 2, 5, 8 and 11 build the rewrite from a matched frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result=null;
			switch (label)
			{
				
				case 0:
					{
						// state holds the list after the marker, env and globals, as saved by
						// MatchAbstractAt; arg is the frame produced by the marker match.
						result = MatchAbstractRest(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); 
						break;
					}
				
				case 1:
					{
						// state[0] is the list position where the previous match was found, so
						// taking its cdr continues the search just past it, starting again from
						// the original frame in state[2] so the old Slot1 binding is not carried
						// over.
						result = MatchAbstractSegment(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4])); 
						break;
					}
				
				case 2:
					{
						// The adjoined environment passes through the static
						// InternalFunction.addjoinresult field before being cast back, so the
						// value read on the next line is the one just written.
						InternalFunction.addjoinresult= env.adjoin(((Frame) arg.getHead())); 
						result = BuildAbstract(((Environment) InternalFunction.addjoinresult), ((Globals) state[0])); 
						break;
					}
				
				case 3:
					{
						result = MatchIfRest(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); 
						break;
					}
				
				case 4:
					{
						result = MatchIfSegment(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4])); 
						break;
					}
				
				case 5:
					{
						InternalFunction.addjoinresult= env.adjoin(((Frame) arg.getHead())); 
						result = BuildIf(((Environment) InternalFunction.addjoinresult), ((Globals) state[0])); 
						break;
					}
				
				case 6:
					{
						result = MatchWhileRest(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); 
						break;
					}
				
				case 7:
					{
						result = MatchWhileSegment(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4])); 
						break;
					}
				
				case 8:
					{
						InternalFunction.addjoinresult= env.adjoin(((Frame) arg.getHead())); 
						result = BuildWhile(((Environment) InternalFunction.addjoinresult), ((Globals) state[0])); 
						break;
					}
				
				case 9:
					{
						result = MatchForRest(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); 
						break;
					}
				
				case 10:
					{
						result = MatchForSegment(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4])); 
						break;
					}
				
				case 11:
					{
						InternalFunction.addjoinresult= env.adjoin(((Frame) arg.getHead())); 
						result = BuildFor(((Environment) InternalFunction.addjoinresult), ((Globals) state[0])); 
						break;
					}
				
				default: 
					break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Starts the For search with an empty frame, with the segment start and the current
		/// position both at the head of the list.
		/// </summary>
		public Flowable MatchFor(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			return MatchForSegment(exp, exp, f, env, globals);
		}
		
		/// <summary>
		/// Tries each position in turn as the marker. Example with args (a b (m x y) c d) and
		/// marker m: positions a and b fail, so Slot1 grows to (a) then (a b); at (m x y) the match
		/// yields Slot1 (a b), Params (x y), Slot2 (c d). That result is returned at once,
		/// interleaved with a promise that resumes the search at (c d) with Slot1 then covering (a
		/// b (m x y)).
		/// </summary>
		public Flowable MatchForSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame first = cframe; Flowable head = null;
			// Slot1 covers the elements from iseg up to, but not including, exp; this one object
			// is advanced in place with setEnd as the loop moves.
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe= cframe.addBinding(new Binding(SymbolCatalog.Slot1, segatom));
			while (exp != Compound.nil)
			{
				// A fresh SegmentAtom is created in each call, and the loop returns as soon as a
				// match is found, so setEnd never changes a segment that is already in a returned
				// frame.
				if ((head = MatchForAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable __f = head;
					ContinuationStream __c = this;
					int __label = 10; object[] __state=new object[5];
					__state[0]=exp;
					__state[1]=iseg;
					__state[2]=first;
					__state[3]=env;
					__state[4]=globals;
					// interleave alternates results from the found match and from the deferred
					// search further along, so a long tail of alternatives does not delay this
					// one.
					return __f.interleave(new GenericPromise(__c, __label, __state));
				}
				exp = exp.cdr; segatom.setEnd(exp);
			}
			// When the loop ends exp is nil, and MatchForAt on nil returns the empty stream, so
			// reaching this line means no position matched.
			return MatchForAt(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests whether the element at exp is the marker; for each frame that test yields, label 9
		/// then binds the remaining list, saved as exp.cdr, to Slot2.
		/// </summary>
		public Flowable MatchForAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable __f = MatchForMarker(exp.car, cframe, env, globals);
				ContinuationStream __c = this;
				int __label = 9; object[] __state=new object[3];
				__state[0]=exp.cdr;
				__state[1]=env;
				__state[2]=globals;
				return __f.flatmap(new GenericInternalFunction(__c, __label, __state));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchForRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The tail is bound whole; there is no further pattern after the marker.
			return BindForRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindForRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Slot2 spans from exp to the end of the list; an empty tail gives an empty segment
			// rather than a failed match.
			cframe= cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable MatchForMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means the element has UpgradeTodo as its functor; its cdr is then
			// the marker's argument list, and anything else fails with the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.UpgradeTodo)) != null)
			{
				return MatchForParams(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchForParams(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindForParams(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindForParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The marker's arguments are bound unexamined, so any number of them, including none,
			// is accepted.
			cframe= cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Rebuilds the list as Slot1 followed by one new element and then Slot2. The new element
		/// is SeqKeyword's value applied to a one-element list holding UpgradeTodo's value applied
		/// to Params. ForKeyword's value is applied to the resulting list. With Slot1 (a b), Params
		/// (x y) and Slot2 (c d), the list is a, b, then that Seq result, then c, d. Values are
		/// combined with cross, using appendFunc to join lists and consFunc to prepend a single
		/// element.
		/// </summary>
		public Flowable BuildFor(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ForKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.UpgradeTodo).apply(env.lookupVariable(SymbolCatalog.Params).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Same as MatchFor, but continues through the While labels.
		/// </summary>
		public Flowable MatchWhile(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			return MatchWhileSegment(exp, exp, f, env, globals);
		}
		
		/// <summary>
		/// Same segment search as MatchForSegment; the promise uses label 7.
		/// </summary>
		public Flowable MatchWhileSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame first = cframe; Flowable head = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe= cframe.addBinding(new Binding(SymbolCatalog.Slot1, segatom));
			while (exp != Compound.nil)
			{
				if ((head = MatchWhileAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable __f = head;
					ContinuationStream __c = this;
					int __label = 7; object[] __state=new object[5];
					__state[0]=exp;
					__state[1]=iseg;
					__state[2]=first;
					__state[3]=env;
					__state[4]=globals;
					return __f.interleave(new GenericPromise(__c, __label, __state));
				}
				exp = exp.cdr; segatom.setEnd(exp);
			}
			return MatchWhileAt(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same as MatchForAt; label 6 binds the tail.
		/// </summary>
		public Flowable MatchWhileAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable __f = MatchWhileMarker(exp.car, cframe, env, globals);
				ContinuationStream __c = this;
				int __label = 6; object[] __state=new object[3];
				__state[0]=exp.cdr;
				__state[1]=env;
				__state[2]=globals;
				return __f.flatmap(new GenericInternalFunction(__c, __label, __state));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchWhileRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindWhileRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindWhileRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe= cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Accepts the same UpgradeTodo marker as the For variant; only the keyword applied in
		/// BuildWhile differs.
		/// </summary>
		public Flowable MatchWhileMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.UpgradeTodo)) != null)
			{
				return MatchWhileParams(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchWhileParams(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindWhileParams(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindWhileParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe= cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Same list as BuildFor, but the value of WhileKeyword is applied to it.
		/// </summary>
		public Flowable BuildWhile(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.WhileKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.UpgradeTodo).apply(env.lookupVariable(SymbolCatalog.Params).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Same as MatchFor, but continues through the If labels.
		/// </summary>
		public Flowable MatchIf(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			return MatchIfSegment(exp, exp, f, env, globals);
		}
		
		/// <summary>
		/// Same segment search as MatchForSegment; the promise uses label 4.
		/// </summary>
		public Flowable MatchIfSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame first = cframe; Flowable head = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe= cframe.addBinding(new Binding(SymbolCatalog.Slot1, segatom));
			while (exp != Compound.nil)
			{
				if ((head = MatchIfAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable __f = head;
					ContinuationStream __c = this;
					int __label = 4; object[] __state=new object[5];
					__state[0]=exp;
					__state[1]=iseg;
					__state[2]=first;
					__state[3]=env;
					__state[4]=globals;
					return __f.interleave(new GenericPromise(__c, __label, __state));
				}
				exp = exp.cdr; segatom.setEnd(exp);
			}
			return MatchIfAt(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same as MatchForAt; label 3 binds the tail.
		/// </summary>
		public Flowable MatchIfAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable __f = MatchIfMarker(exp.car, cframe, env, globals);
				ContinuationStream __c = this;
				int __label = 3; object[] __state=new object[3];
				__state[0]=exp.cdr;
				__state[1]=env;
				__state[2]=globals;
				return __f.flatmap(new GenericInternalFunction(__c, __label, __state));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchIfRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindIfRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindIfRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe= cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Accepts the same UpgradeTodo marker; only the keyword applied in BuildIf differs.
		/// </summary>
		public Flowable MatchIfMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.UpgradeTodo)) != null)
			{
				return MatchIfParams(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchIfParams(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindIfParams(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindIfParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe= cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Same list as BuildFor, but the value of IfKeyword is applied to it.
		/// </summary>
		public Flowable BuildIf(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IfKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.UpgradeTodo).apply(env.lookupVariable(SymbolCatalog.Params).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Same as MatchFor, but continues through the Abstract labels 0 and 1.
		/// </summary>
		public Flowable MatchAbstract(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			return MatchAbstractSegment(exp, exp, f, env, globals);
		}
		
		/// <summary>
		/// Same segment search as MatchForSegment; the promise uses label 1.
		/// </summary>
		public Flowable MatchAbstractSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame first = cframe; Flowable head = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe= cframe.addBinding(new Binding(SymbolCatalog.Slot1, segatom));
			while (exp != Compound.nil)
			{
				if ((head = MatchAbstractAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable __f = head;
					ContinuationStream __c = this;
					int __label = 1; object[] __state=new object[5];
					__state[0]=exp;
					__state[1]=iseg;
					__state[2]=first;
					__state[3]=env;
					__state[4]=globals;
					return __f.interleave(new GenericPromise(__c, __label, __state));
				}
				exp = exp.cdr; segatom.setEnd(exp);
			}
			return MatchAbstractAt(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same as MatchForAt; label 0 binds the tail.
		/// </summary>
		public Flowable MatchAbstractAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable __f = MatchAbstractMarker(exp.car, cframe, env, globals);
				ContinuationStream __c = this;
				int __label = 0; object[] __state=new object[3];
				__state[0]=exp.cdr;
				__state[1]=env;
				__state[2]=globals;
				return __f.flatmap(new GenericInternalFunction(__c, __label, __state));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchAbstractRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAbstractRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindAbstractRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe= cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable MatchAbstractMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// This variant's marker is an AbstractKeyword form, not UpgradeTodo, and it binds no
			// Params.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AbstractKeyword)) != null)
			{
				return MatchAbstractArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The marker matches only when it has no arguments, for example a form holding
		/// AbstractKeyword alone; any argument makes this position fail. The frame itself is
		/// returned as the single match result.
		/// </summary>
		public Flowable MatchAbstractArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Drops the marker, so the list is Slot1 followed directly by Slot2. NewModsMarker's value
		/// is applied to that list: with (a b (k) c d), where k is AbstractKeyword, it is applied
		/// to (a b c d).
		/// </summary>
		public Flowable BuildAbstract(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.NewModsMarker).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, Compound.nil)), null, globals);
		}
	}
}
