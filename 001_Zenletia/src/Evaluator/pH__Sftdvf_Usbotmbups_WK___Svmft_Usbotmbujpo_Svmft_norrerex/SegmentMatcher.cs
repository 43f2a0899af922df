/*
 * Matches expressions as a Property pattern. smatch starts from an empty frame, and MatchSegments
 * accepts only expressions headed by the cast operator, passing their argument list on to
 * MatchElements. MatchElements walks that list and binds Slot1 to a segment that runs from the
 * list start to the current position. A match succeeds when the current element is the last one
 * and is of the WrongStatement type. Each success is interleaved with a GenericPromise, whose
 * state call unpacks to resume the walk lazily at the next element.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex {
	public class SegmentMatcher:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null result from wfeFunctorCheckExpression yields the empty stream; otherwise cdr
			// drops the functor, so only the arguments are matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CastOperator)) != null) return MatchFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchElements(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame oframe = cframe;
			Flowable seqres = null;
			SegmentAtom seat = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, seat));
			// For arguments (a b c), (a b c) and (b c) fail because their cdr is not nil; at (c)
			// the type check runs, and on success the promise later resumes at nil, which yields
			// the empty stream.
			for (; exp != Compound.nil; exp = exp.cdr, seat.setEnd(exp)) if ((seqres = MatchLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					Flowable matches = seqres;
					SegmentMatcher target = this;
					int label = 0;
					// The order must match the casts in call: exp, iseg, the frame from before
					// Slot1 was bound, env, globals.
					object[] state = new object[]{exp, iseg, oframe, env, globals};
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target, label, state));
				}
			return MatchLastElement(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) if (!AMHelper.isType(SymbolCatalog.WrongStatement, exp.car, env, globals)) return KStream.theEmptyStream;
				else return cframe;
			else return KStream.theEmptyStream;
		}
		public override Flowable call(int label, object[] state, Sexp arg) {
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch (label) {
				case 0: {
					retval = MatchElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
			}
			// Any label other than 0 leaves retval null.
			return retval;
		}
		/// <summary>
		/// After setting the inherited fields, the constructor defines this object as the value of
		/// WrongStatement in the given environment.
		/// </summary>
		public SegmentMatcher(Environment e , Globals g) {
			env = e;
			globals = g;
			type = SymbolCatalog.WrongStatement;
			env.defineVariable(SymbolCatalog.WrongStatement, this);
		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			Flowable result = null;
			Frame frame = PairFrame.nil;
			result = MatchSegments(exp, frame, env, globals);
			return result;
		}
	}
}
