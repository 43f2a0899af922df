/*
 * Rewrites an argument list into a block form by matching it against one of four fixed patterns,
 * chosen by closureid, and then evaluating a template. Each matcher returns either the
 * KStream.theEmptyStream sentinel or a lazy stream of binding frames. A segment variable is found
 * by growing a SegmentAtom one element at a time, and later split points are deferred to a promise
 * that re-enters through call. apply evaluates a template in the closure environment extended with
 * a frame. It uses only the first frame, unless the caller passed CallXOperator; then every frame
 * is mapped lazily. The integer labels given to GenericPromise and GenericInternalFunction must
 * match the cases in call, which reads their state arrays back in the order the values were
 * passed.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex {
	/// <summary>
	/// apply reads the env inherited from the base class. The build labels in call adjoin frames to
	/// that same env, not to an environment kept in their state.
	/// </summary>
	public class PatternClosure:ClosureAtom {
		/// <summary>
		/// Pattern: a leading segment Slot1, one LabelKeyword form whose arguments become
		/// Components, a segment Slot2, then exactly two elements Code and EmbeddedComments.
		/// Example: for (a (k x y) b c d), with k passing the LabelKeyword check, the bindings are
		/// Slot1=(a), Components=(x y), Slot2=(b), Code=c and EmbeddedComments=d.
		/// </summary>
		public Flowable MatchKeywordRule(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return MatchLeadingLabels(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchLeadingLabels(Compound exp, Compound iseg,
				 Frame cframe, Environment env,
				 Globals globals) {
			// The frame without the Slot1 binding is kept here, so a resumed search adds a fresh
			// segment instead of reusing oe, which setEnd keeps changing.
			Frame env1 = cframe;
			Flowable resultx = null;
			SegmentAtom oe = new SegmentAtom(iseg, exp);
			// oe starts as the empty segment from iseg to exp and is bound before the loop, so
			// each later setEnd also changes what Slot1 holds in cframe.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, oe));
			while (exp != Compound.nil) {
				if ((resultx = MatchKeywordHead(exp, cframe, env,
						 globals)) !=
						KStream.theEmptyStream) {
					Flowable result = resultx;
					// Later split points are not tried now. The promise (label 8) restarts from
					// exp.cdr with the same iseg and the saved frame, and interleave merges its
					// frames with these.
					return result.interleave(new GenericPromise(this, 8,
						 exp, iseg, env1, env, globals));
				}
				{
					exp = exp.cdr;
					oe.setEnd(exp);
				}
			}
			// Here Slot1 covers the whole list, and MatchKeywordHead on nil gives the empty
			// stream.
			return MatchKeywordHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The first remaining element must be a keyword form. Each frame it yields goes through
		/// label 7 into the trailing-segment match on the elements after it.
		/// </summary>
		public Flowable MatchKeywordHead(Compound exp, Frame cframe,
				 Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return (MatchKeywordExpression(exp.car, cframe, env, globals)).flatmap(new 
					GenericInternalFunction(this, 7, exp.cdr, env, globals));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTrailingSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchTrailingLabels(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// This is the same segment search as MatchLeadingLabels, but for Slot2. The split point it
		/// looks for is the one that leaves exactly two elements.
		/// </summary>
		public Flowable MatchTrailingLabels(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame env1 = cframe;
			Flowable resultx = null;
			SegmentAtom oe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, oe));
			while (exp != Compound.nil) {
				if ((resultx = MatchTrailingPair(exp, cframe, env, globals)) != 
						KStream.theEmptyStream) {
					Flowable result = resultx;
					// Label 6 resumes the Slot2 search one element further on, starting again from
					// the frame saved in env1.
					return result.interleave(new GenericPromise(this, 6, exp, iseg, env1, env, globals));
				}
				{
					exp = exp.cdr;
					oe.setEnd(exp);
				}
			}
			return MatchTrailingPair(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// This succeeds only when exactly two elements remain, binding them in order to Code and
		/// EmbeddedComments. The frame itself is returned as the stream result. For a remainder of
		/// three elements it fails, and the caller extends the segment.
		/// </summary>
		public Flowable MatchTrailingPair(Compound exp,
				 Frame cframe,
				 Environment env,
				 Globals globals) {
			if (exp.Length() == 2) {
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Code, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.EmbeddedComments, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchKeywordExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null from wfeFunctorCheckExpression means exp is not a LabelKeyword form.
			// Otherwise the returned value is cast to Compound, and its cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.LabelKeyword)) != null) {
				return MatchKeywordArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchKeywordArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindComponents(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Components is bound to the whole remaining list as a segment ending at nil. iseg is not
		/// read, so this yields exactly one frame.
		/// </summary>
		public Flowable BindComponents(Compound exp, Compound iseg,
				 Frame cframe, Environment env,
				 Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Components, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable BuildKeywordResult(Environment env, Globals globals) {
			// Calls TempBlock with three items: LabelKeyword applied to the Components elements;
			// BlankLine applied to (1); and LabelStatement applied to the Slot1 elements, then the
			// Slot2 elements, then Code and EmbeddedComments. Each item is built with cross using
			// consFunc or appendFunc.
			return (env.lookupVariable(SymbolCatalog.TempBlock)).apply((env.lookupVariable(SymbolCatalog.LabelKeyword)).apply((env.lookupVariable(SymbolCatalog.Components)).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(SymbolCatalog.BlankLine)).apply((ReservedAtoms.OneAtom).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(SymbolCatalog.LabelStatement)).apply((env.lookupVariable(SymbolCatalog.Slot1)).cross(Compound.appendFunc, (env.lookupVariable(SymbolCatalog.Slot2)).cross(Compound.appendFunc, (env.lookupVariable(SymbolCatalog.Code)).cross(Compound.consFunc, (env.lookupVariable(SymbolCatalog.EmbeddedComments)).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Pattern: Label1 as the first element, which must pass IsStringPredicate, then a
		/// RestLabels segment, then Code and EmbeddedComments. An empty argument list fails at
		/// once.
		/// </summary>
		public Flowable MatchStringLabelRule(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				// The remaining elements are matched through label 4 once for each frame that
				// survives the filter.
				return (FilterStringLabel(BindLabel(exp.car, cframe, env, globals), env, globals)).flatmap(new 
					GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchStringLabelRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchStringRestLabels(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// This is the same segment search as MatchRestLabels, binding RestLabels. It resumes
		/// through label 3 instead of label 0.
		/// </summary>
		public Flowable MatchStringRestLabels(Compound exp, Compound iseg,
				 Frame cframe, Environment env,
				 Globals globals) {
			Frame env1 = cframe;
			Flowable resultx = null;
			SegmentAtom oe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.RestLabels, oe));
			while (exp != Compound.nil) {
				if ((resultx = MatchStringLabelPair(exp, cframe, env,
						 globals)) !=
						KStream.theEmptyStream) {
					Flowable result = resultx;
					return result.interleave(new GenericPromise(this, 3,
						 exp, iseg, env1, env, globals));
				}
				{
					exp = exp.cdr;
					oe.setEnd(exp);
				}
			}
			return MatchStringLabelPair(exp, cframe, env, globals);
		}
		
		public Flowable MatchStringLabelPair(Compound exp, Frame cframe,
				 Environment env, Globals globals) {
			if (exp.Length() == 2) {
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Code, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.EmbeddedComments, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Keeps the candidate frame only if the IsStringPredicate result is not FALSE. An empty
		/// input or an empty predicate result gives the empty stream.
		/// </summary>
		public Flowable FilterStringLabel(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			else {
				Flowable resultx = null;
				// The predicate runs in env extended with the candidate frame, so that the lookup
				// of Label1 finds the matched element.
				resultx = TestStringLabel(env.adjoin((Frame) (object) matchresult), globals);
				if (resultx == KStream.theEmptyStream) {
					resultx = KStream.theEmptyStream;
				}
				else if (resultx.isSingletonStream()) {
					if (resultx != Globals.FALSE) {
						resultx = matchresult;
					}
					else {
						resultx = KStream.theEmptyStream;
					}
				}
				else {
					// A predicate result with several values goes through label 2. Each non-FALSE
					// value yields the frame once, and each FALSE value yields nothing.
					resultx = resultx.flatmap(new GenericInternalFunction(this, 2, matchresult));
				}
				return resultx;
			}
		}
		
		public Flowable TestStringLabel(Environment env, Globals globals) {
			return (env.lookupVariable(SymbolCatalog.IsStringPredicate)).apply((env.lookupVariable(SymbolCatalog.Label1)).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable BindLabel(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Label1, exp));
			return cframe;
		}
		
		public Flowable BuildStringLabelResult(Environment env, Globals globals) {
			// Same shape as BuildKeywordResult. The first item is LabelKeyword applied to Label1
			// and EmbeddedComments. LabelStatement receives the RestLabels elements, then Code and
			// EmbeddedComments.
			return (env.lookupVariable(SymbolCatalog.TempBlock)).apply((env.lookupVariable(SymbolCatalog.LabelKeyword)).apply((env.lookupVariable(SymbolCatalog.Label1)).cross(Compound.consFunc, (env.lookupVariable(SymbolCatalog.EmbeddedComments)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, (env.lookupVariable(SymbolCatalog.BlankLine)).apply((ReservedAtoms.OneAtom).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(SymbolCatalog.LabelStatement)).apply((env.lookupVariable(SymbolCatalog.RestLabels)).cross(Compound.appendFunc, (env.lookupVariable(SymbolCatalog.Code)).cross(Compound.consFunc, (env.lookupVariable(SymbolCatalog.EmbeddedComments)).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Pattern: Label1 as any first element, then a RestLabels segment, then Code and
		/// EmbeddedComments. An empty argument list fails.
		/// </summary>
		public Flowable MatchLabelRule(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Label1, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			// exp and iseg both start at the cdr, so RestLabels begins empty. Example: for (L a b
			// c), RestLabels=(a), Code=b and EmbeddedComments=c.
			return MatchRestLabels(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Each split that leaves exactly two elements yields a frame. Later splits are deferred to
		/// label 0, resuming from the frame without the RestLabels binding.
		/// </summary>
		public Flowable MatchRestLabels(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame env1 = cframe;
			Flowable resultx = null;
			SegmentAtom oe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.RestLabels, oe));
			while (exp != Compound.nil) {
				if ((resultx = MatchLabelPair(exp, cframe, env,
						 globals)) !=
						KStream.theEmptyStream) {
					Flowable result = resultx;
					return result.interleave(new GenericPromise(this, 0,
						 exp, iseg, env1, env, globals));
				}
				{
					exp = exp.cdr;
					oe.setEnd(exp);
				}
			}
			return MatchLabelPair(exp, cframe, env, globals);
		}
		
		public Flowable MatchLabelPair(Compound exp, Frame cframe,
				 Environment env, Globals globals) {
			if (exp.Length() == 2) {
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Code, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.EmbeddedComments, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BuildLabelResult(Environment env, Globals globals) {
			// The first item passed to TempBlock is ArrowSymbol applied to Label1 alone. The other
			// two items are built the same way as in BuildStringLabelResult.
			return (env.lookupVariable(SymbolCatalog.TempBlock)).apply((env.lookupVariable(SymbolCatalog.ArrowSymbol)).apply((env.lookupVariable(SymbolCatalog.Label1)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(SymbolCatalog.BlankLine)).apply((ReservedAtoms.OneAtom).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(SymbolCatalog.LabelStatement)).apply((env.lookupVariable(SymbolCatalog.RestLabels)).cross(Compound.appendFunc, (env.lookupVariable(SymbolCatalog.Code)).cross(Compound.consFunc, (env.lookupVariable(SymbolCatalog.EmbeddedComments)).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// The whole argument list must be exactly two elements long.
		/// </summary>
		public Flowable MatchCodePair(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2) {
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Code, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.EmbeddedComments, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The result is the Code element itself; EmbeddedComments is matched but not used in the
		/// result.
		/// </summary>
		public Flowable BuildCodeResult(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.Code);
		}
		
		/// <summary>
		/// Labels 0, 3, 6 and 8 resume a segment search at state[0].cdr. Labels 4 and 7 continue a
		/// match with the frame given in arg. Label 2 filters a predicate value. Labels 1, 5 and 9
		/// build a result for one frame.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 0 : 
					result = MatchRestLabels(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 1 : 
					// Each build label adjoins the head of arg to the closure env and stores it in
					// the static InternalFunction.addjoinresult. The very next line reads it back
					// as the environment for the build.
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					result = BuildLabelResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2 : 
					// Any value other than FALSE passes the frame in state[0] through unchanged.
					if (arg != Globals.FALSE) {
						result = (Flowable) state[0];
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				case 3 : 
					result = MatchStringRestLabels(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 4 : 
					// arg is the frame produced by the Label1 filter, and the rest of the list
					// comes from state[0].
					result = MatchStringLabelRest((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5 : 
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					result = BuildStringLabelResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 6 : 
					result = MatchTrailingLabels(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 7 : 
					result = MatchTrailingSegment((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 8 : 
					result = MatchLeadingLabels(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 9 : 
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					result = BuildKeywordResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return result;
		}
		
		private int closureid;
		
		/// <summary>
		/// cid is stored to choose the pattern in apply, and env is passed to the base class.
		/// </summary>
		public PatternClosure(int cid, Environment env, Globals globals):base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// exp chooses what happens beyond the match. CallXOperator asks for a lazy stream with one
		/// result per matching frame. Any other value gets a single result built from the first
		/// frame. A SymbolAtom is also returned as the fallback when nothing matches.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable oe = null;
			switch (closureid) {
				case 3 : 
					oe = MatchKeywordRule(args, env, globals);
					if (oe != KStream.theEmptyStream) {
						if (exp != SymbolCatalog.CallXOperator) {
							result = BuildKeywordResult(env.adjoin((Frame) (object) oe.getHead()), globals);
						}
						else {
							result = (oe).flatmap(new GenericInternalFunction(this, 9, globals));
						}
					}
					break;
				case 2 : 
					oe = MatchStringLabelRule(args, env, globals);
					if (oe != KStream.theEmptyStream) {
						if (exp != SymbolCatalog.CallXOperator) {
							result = BuildStringLabelResult(env.adjoin((Frame) (object) oe.getHead()), globals);
						}
						else {
							result = (oe).flatmap(new GenericInternalFunction(this, 5, globals));
						}
					}
					break;
				case 1 : 
					oe = MatchLabelRule(args, env, globals);
					if (oe != KStream.theEmptyStream) {
						if (exp != SymbolCatalog.CallXOperator) {
							result = BuildLabelResult(env.adjoin((Frame) (object) oe.getHead()), globals);
						}
						else {
							result = (oe).flatmap(new GenericInternalFunction(this, 1, globals));
						}
					}
					break;
				case 0 : 
					// Rule 0 has at most one frame, so it builds directly even when exp is
					// CallXOperator.
					oe = MatchCodePair(args, env, globals);
					if (oe != KStream.theEmptyStream) {
						result = BuildCodeResult(env.adjoin((Frame) (object) oe.getHead()), globals);
					}
					break;
			}
			// When there is no match, the result depends on exp. CallXOperator gets the empty
			// stream, and a SymbolAtom is returned unchanged.
			if (oe == KStream.theEmptyStream) {
				if (exp == SymbolCatalog.CallXOperator) {
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					result = exp;
				}
				else {
					// The exception message is the text of exp, or "Out of the language" when exp
					// is null.
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
				}
			}
			return result;
		}
	}
}
