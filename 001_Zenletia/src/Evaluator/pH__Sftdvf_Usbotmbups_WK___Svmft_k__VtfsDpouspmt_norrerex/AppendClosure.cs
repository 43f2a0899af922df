/*
 * Implements a pattern-matching closure over a single segment argument, with closureid choosing
 * one of four clauses: ids 1 and 3 split a non-empty segment into HeadSymbol and RestSymbol
 * bindings, and ids 0 and 2 accept only an empty segment. A match yields a Frame that is adjoined
 * to the closure's env. The clause body then calls the value bound to SegmentSymbol, either on nil
 * or on a list built from class info, the head and the rest. When exp is CallXOperatorSymbol,
 * bodies run through flatmap with GenericInternalFunction, which calls back into call with label 0
 * or 1; otherwise only the first matched frame is used.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex {
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	public class AppendClosure : ClosureAtom {

		/// <summary>
		/// Callback target for the flatmap in apply: label 0 is queued by clause 1 and runs
		/// BuildAppendQueryAlternate, and label 1 is queued by clause 3 and runs BuildAppendQuery.
		/// state[0] holds the Globals packed by apply, and arg's head is the matched Frame; other
		/// labels yield null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			switch ((label)) {
			case 0: {
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult field before use, so that field is
					// overwritten on every callback.
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead())); {
						
						return BuildAppendQueryAlternate(InternalFunction.addjoinresult, ((Globals)state[0]));
					}
				}
			case 1: {
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead())); {
						
						return BuildAppendQuery(InternalFunction.addjoinresult, ((Globals)state[0]));
					}
				}
			default: {
					break;
				}
			}
			return null;
		}




		/// <summary>
		/// Chooses which clause apply matches and runs, fixed at construction; clause 3 pairs with
		/// callback label 1 and clause 1 with label 0. The constructor's globals argument is not
		/// stored.
		/// </summary>
		int closureid = 0;
		public AppendClosure(int cid, Environment env, Globals globals)
			: base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Returns the clause body's result when the pattern matches. On no match it returns the
		/// empty stream under CallXOperatorSymbol, returns exp itself if it is a SymbolAtom, and
		/// otherwise throws UnknownErrorException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable matched = null;
			switch ((this.closureid)) {
			case
			3: {
					matched = EvaluateSingleArgument(args, env, globals);
					
					if ((matched != KStream.theEmptyStream)) {
						// Any exp other than CallXOperatorSymbol takes only the head frame of the
						// match and evaluates the body at once.
						if ((exp != SymbolAtoms.CallXOperatorSymbol)) {
							
							return BuildAppendQuery(env.adjoin(((Frame)matched.getHead())), globals); //lastexpr
						}
						// Under CallXOperatorSymbol, each frame of the match is mapped through
						// call with label 1 instead.
						result = matched.flatmap(new GenericInternalFunction(this, 1, new Object[] { globals }));
					}
					
					break;
				}
			case
			2: {
					// Clause 2 binds no variables, so its frame is empty and the body applies
					// SegmentSymbol to nil.
					matched = MatchEmptySegment(args, env, globals);
					
					if ((matched != KStream.theEmptyStream)) {
						
						return ApplyNilArguments(env.adjoin(((Frame)matched.getHead())), globals); //lastexpr
					}
					
					break;
				}
			case
			1: {
					matched = MatchSingleElement(args, env, globals);
					
					if ((matched != KStream.theEmptyStream)) {
						if ((exp != SymbolAtoms.CallXOperatorSymbol)) {
							
							return BuildAppendQueryAlternate(env.adjoin(((Frame)matched.getHead())), globals); //lastexpr
						}
						result = matched.flatmap(new GenericInternalFunction(this, 0, new Object[] { globals }));
					}
					
					break;
				}
			case
			0: {
					matched = MatchEmptySegmentAlternate(args, env, globals);
					
					if ((matched != KStream.theEmptyStream)) {
						
						return ApplyNilArgumentsAlternate(env.adjoin(((Frame)matched.getHead())), globals); //lastexpr
					}
					
					break;
				}
			}
			// Also reached after a flatmap result was built; matched is then non-empty, so result
			// is returned unchanged.
			if ((matched == KStream.theEmptyStream)) {
				if ((exp == SymbolAtoms.CallXOperatorSymbol)) {
					result = KStream.theEmptyStream;
				} else {
					if ((exp is SymbolAtom)) {
						result = exp;
					} else {
						// A null exp gives the fixed message instead of calling ToString on null.
						throw new UnknownErrorException(((exp == null)
									? "Out of the language"
									: exp.ToString()));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Accepts args holding exactly one element: (seg) proceeds, while () or (seg x) give the
		/// empty stream. Matching starts from the empty PairFrame.nil.
		/// </summary>
		public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame localFrame = PairFrame.nil;
			if (((exp != Compound.nil)
						&& (exp.cdr == Compound.nil))) {
				return EvaluateSegment(exp.car, localFrame, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp is SegmentAtom)) {
				return BindFirstAndRest(((SegmentAtom)
					exp).segmentValue(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For a segment (a b c), binds HeadSymbol to a and continues with (b c); an empty segment
		/// fails, so clause 3 needs at least one element.
		/// </summary>
		public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.HeadSymbol, ((Flowable)
					exp.car)));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the remainder, possibly nil, in a new SegmentAtom bound to RestSymbol, so (a)
		/// binds Rest to an empty segment. The finished frame is itself the returned Flowable.
		/// </summary>
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, ((Flowable)
					new SegmentAtom(exp, Compound.nil))));

			return cframe;
		}
		/// <summary>
		/// Succeeds with the empty frame only when args is one SegmentAtom whose isEmpty is true; a
		/// non-segment or a non-empty segment fails.
		/// </summary>
		public Flowable MatchEmptySegment(Compound exp, Environment env, Globals globals) {
			Frame localFrame = PairFrame.nil;
			if (((exp != Compound.nil)
						&& (exp.cdr == Compound.nil))) {
				if ((!(exp.car is SegmentAtom) || (((SegmentAtom)
					exp.car).isEmpty() != true))) {
					return KStream.theEmptyStream;
				} else {
					return localFrame;
				}
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyNilArguments(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Uses the same shape test and Head/Rest split as EvaluateSingleArgument, for clause 1.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals) {
			Frame localFrame = PairFrame.nil;
			if (((exp != Compound.nil)
						&& (exp.cdr == Compound.nil))) {
				return MatchSegmentElement(exp.car, localFrame, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp is SegmentAtom)) {
				return BindElementAndRest(((SegmentAtom)
					exp).segmentValue(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindElementAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.HeadSymbol, ((Flowable)
					exp.car)));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindRemainingSegmentElement(exp, exp, cframe, env, globals);
		}
		public Flowable BindRemainingSegmentElement(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, ((Flowable)
					new SegmentAtom(exp, Compound.nil))));

			return cframe;
		}
		/// <summary>
		/// Builds SegmentSymbol's argument list with cons and append through cross. First comes
		/// AnalizeClassInfo applied to CurrentClass's ClassInfo and Head, then Head, then
		/// AddAttributeToProperties applied to Rest. For Head a and Rest (b c), that is
		/// AnalizeClassInfo(info, a) appended to a followed by AddAttributeToProperties((b c)).
		/// Every lookup reads the environment adjoined with the match frame.
		/// </summary>
		public Flowable BuildAppendQueryAlternate(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.AnalizeClassInfoSymbol).apply(MUtils.theexecuting(new Compound(((Sexp)
					SymbolAtoms.ClassInfoSymbol), Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.HeadSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.HeadSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.AddAttributeToPropertiesSymbol).apply(env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Uses the same empty-segment test as MatchEmptySegment, for clause 0.
		/// </summary>
		public Flowable MatchEmptySegmentAlternate(Compound exp, Environment env, Globals globals) {
			Frame localFrame = PairFrame.nil;
			if (((exp != Compound.nil)
						&& (exp.cdr == Compound.nil))) {
				if ((!(exp.car is SegmentAtom) || (((SegmentAtom)
					exp.car).isEmpty() != true))) {
					return KStream.theEmptyStream;
				} else {
					return localFrame;
				}
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyNilArgumentsAlternate(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Builds the same list as BuildAppendQueryAlternate, except Rest goes to
		/// AddAttributeToEvents instead of AddAttributeToProperties.
		/// </summary>
		public Flowable BuildAppendQuery(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.AnalizeClassInfoSymbol).apply(MUtils.theexecuting(new Compound(((Sexp)
					SymbolAtoms.ClassInfoSymbol), Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.HeadSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.HeadSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.AddAttributeToEventsSymbol).apply(env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}

	}
}
