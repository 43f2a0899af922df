/*
 * Pattern-evaluation methods of QueryClosure that turn expressions headed by particular catalog
 * symbols into streams of frames, with KStream.theEmptyStream meaning no match and an extended
 * Frame returned directly as a result. Evaluate and EvaluateRest check the functor and pass its
 * cdr on. The body path binds that whole list as one segment. The segment path walks the list,
 * binding a segment atom that tracks the walk, and interleaves the first element's nonempty
 * results with a promise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	public partial class QueryClosure:ClosureAtom
	{

        public Flowable Evaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null check result is cast to Compound, so its cdr is the argument list handed
			// on.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DollarAnonymousClassSymbol)) != null)
				return EvaluateBody(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
		}

        public Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            return BindSegment3(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp to nil, covering every remaining element.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.AnonymousContentSymbol, new SegmentAtom(exp, Compound.nil)));
		}

        public Flowable EvaluateRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DoubleDollarModifiersSymbol)) != null)
                return EvaluateSegments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
		}

        public Flowable EvaluateSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateInterleaved(exp, exp, cframe, env, globals);
        }

        public Flowable EvaluateInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame outer = cframe;
            Flowable flow = null;
            // The segment starts at iseg and ends at the current position, which advances as
            // elements fail.
            SegmentAtom itseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, itseg));

            while (exp != Compound.nil)
            {
                // Example with (a b c), where a and b yield empty streams: the end moves to (b c),
                // then (c), and c's results are interleaved with a promise holding exp (c) and the
                // unextended outer frame.
                if ((flow = EvaluateFirst(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return flow.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, outer, env, globals }));
                else
                {
                    exp = exp.cdr;
                    itseg.setEnd(exp);
                }
            }
            // Here exp is nil, so this yields the empty stream.
            return EvaluateFirst(exp, cframe, env, globals);
        }

		public Flowable EvaluateFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            if (exp != Compound.nil)
                return EvaluateSequence2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
		}

        public Flowable BindEmptySegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            return BindSegmentFrame2(exp, exp, cframe, env, globals);
		}

        public Flowable BindSegmentFrame2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Like BindSegment3, but bound under S2Symbol.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		}

        public Flowable EvaluateSequence2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DollarStaticSymbol)) != null)
                return ReturnIfEmpty(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
		}

        public Flowable ReturnIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            // The element matches only when the checked expression has no arguments, and then
            // yields the frame unchanged.
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
		}

        public Flowable ReduceCondition2(Sexp arg, Environment env, Globals globals)
		{
            // Symbolic arguments cannot be reduced, so they raise UnknownErrorException. Any other
            // argument comes back as the same object, compared by reference with Globals.FALSE.
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");

            if (arg == Globals.FALSE)
                return Globals.FALSE;
            else
                return arg;
		}

	}
}
