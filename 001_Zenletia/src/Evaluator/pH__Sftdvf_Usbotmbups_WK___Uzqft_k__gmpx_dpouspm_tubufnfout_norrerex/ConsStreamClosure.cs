/*
 * Implements a closure that takes exactly two arguments, binds them to Segments1 and Segments2 in
 * a new frame over its captured environment, and builds a combined stream from them. BindArguments
 * signals a wrong argument count by returning the shared empty-stream sentinel. Only when it does
 * not does apply adjoin the frame and call BuildConsStream.
 */
using System;
using K = Zenletia.Kablok.Runtime;
using C = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using A = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using P = Zenletia.Kablok.Runtime.parser;
using E = Zenletia.Kablok.Runtime.evaluator;
using EEs = Zenletia.Kablok.Runtime.evaluator.environments;
using EStrs = Zenletia.Kablok.Runtime.evaluator.streams;
using EExs = Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex
{
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
    public class ConsStreamClosure : A.ClosureAtom
    {
        /// <summary>
        /// With a two-element argument list such as (a b), returns a frame binding Segments1 to a
        /// and Segments2 to b. Any other length returns theEmptyStream, which apply compares by
        /// reference to detect the mismatch.
        /// </summary>
        public EStrs.Flowable BindArguments(C.Compound exp, E.environments.Environment env, E.Globals globals)
        {
            E.environments.Frame newFrame = E.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                newFrame = newFrame.addBinding(new E.environments.Binding(StatementSymbols.Segments1, (EStrs.Flowable)exp.car));
                exp = exp.cdr;
                newFrame = newFrame.addBinding(new E.environments.Binding(StatementSymbols.Segments2, (EStrs.Flowable)exp.car));
                exp = exp.cdr;
                return newFrame;
            }
            else
                return EStrs.KStream.theEmptyStream;
        }

        public EStrs.Flowable BuildConsStream(E.environments.Environment env, E.Globals globals)
        {
            // The calls run from the inside out. Segment is called with no arguments and its
            // result is consed onto nil. The values of Segments2 and then Segments1 are added the
            // same way, and SegmentsUnion is applied to the finished list. Segments1 and Segments2
            // come from the frame that apply has just adjoined.
            return env.lookupVariable(StatementSymbols.SegmentsUnion).apply(env.lookupVariable(StatementSymbols.Segments1).cross((EStrs.InternalFunction)C.Compound.consFunc,
                  env.lookupVariable(StatementSymbols.Segments2).cross((EStrs.InternalFunction)C.Compound.consFunc,
                      env.lookupVariable(StatementSymbols.Segment).apply((C.Compound)C.Compound.nil, null, globals).cross((EStrs.InternalFunction)C.Compound.consFunc,
                          (EStrs.Flowable)C.Compound.nil))), null, globals);
        }

        private int closureid = 0;

        public ConsStreamClosure(int cid, E.environments.Environment env, E.Globals globals) : base(env)
        {
            closureid = cid;
        }
		public override EStrs.Flowable apply(C.Compound args, EStrs.Flowable exp, E.Globals globals)
        {
            EStrs.Flowable result = null;
            EStrs.Flowable tempResult = null;

            // Only id 0 is handled. Any other id leaves both results null, so apply returns null.
            switch (closureid)
            {
                case 0:
                    tempResult = BindArguments(args, env, globals);
                    if (tempResult != EStrs.KStream.theEmptyStream)
                    {
                        result = BuildConsStream(env.adjoin((E.environments.Frame)tempResult.getHead()), globals);
                    }
                    break;
            } // case-end
            // Reached only when binding failed. Here exp decides whether the result is an empty
            // stream, the symbol itself, or an exception.
            if (tempResult == EStrs.KStream.theEmptyStream)
            {
                if (exp == StatementSymbols.CallXOperator)
                    result = EStrs.KStream.theEmptyStream;

                else if (exp is A.SymbolAtom)
                    result = exp ;
                else
                {
                    if (exp == null)
                        throw new EExs.UnknownErrorException("Out of the language");
                    else
                        throw new EExs.UnknownErrorException(exp.ToString());
                }
            }
            return result;
        }
    }
}
