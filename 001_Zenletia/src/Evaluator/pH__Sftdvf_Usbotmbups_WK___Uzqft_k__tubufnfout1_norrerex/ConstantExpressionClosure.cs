/*
 * Implements two behaviours in one closure class, and the id fixed at construction picks between
 * them. Id 0 accepts only an empty argument list and answers Compound.nil. Id 1 accepts a
 * one-element list and calls whatever PercentConstantExpression is bound to. apply runs the
 * selected match, adjoins the matched frame to the closure's environment and builds the result
 * there. When the match fails, the shared tail either returns theEmptyStream, echoes a symbol or
 * throws. ConstantExpressionConstructor.execbody creates one instance of each id.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	public class ConstantExpressionClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Only 0 and 1 have cases in apply. Any other id leaves test_exp null, so apply skips the
		/// failure tail and returns null.
		/// </summary>
		private int closureid = 0;
		
		public ConstantExpressionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // After the switch, theEmptyStream here means the match failed. If exp is
            // CallXOperator, the result is theEmptyStream. If exp is any other SymbolAtom, it is
            // returned unchanged. Anything else throws UnknownErrorException with exp's text, or
            // "Out of the language" when exp is null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable test_exp = null;
            
            switch (closureid)
            {
                case 1: 
                    // Example: args (x) matches and yields an empty frame. Args nil or (x y) yield
                    // theEmptyStream, so result stays null and the failure tail decides.
                    test_exp = MatchSingleElement(args, env, globals);
                    if (test_exp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = BuildSingleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) test_exp.getHead()), globals);
                    break;
                
                case 0: 
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        // For empty args the matched frame is PairFrame.nil, which keeps test_exp
                        // off theEmptyStream and so skips the failure tail. Any non-empty list is
                        // sent to that tail.
                        test_exp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = EmptyElementResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) test_exp.getHead()), globals);
                    }
                    else test_exp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }
            //RESTARTING
            if (test_exp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == TransformSymbols.CallXOperator)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                //FAILING
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null?"Out of the language":exp.ToString()));
            //RESULT
            return result;
        }
		
		/// <summary>
		/// Succeeds only for a list of exactly one element and returns PairFrame.nil with no
		/// bindings added. The element itself is not bound here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// Applies whatever PercentConstantExpression is bound to, giving it the one-element list
        /// (Expression) and null as exp. The match frame binds nothing, so Expression must resolve
        /// through the closure's environment. ConstantExpressionConstructor.match is the code here
        /// that binds that symbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(TransformSymbols.PercentConstantExpression).apply(env.lookupVariable(TransformSymbols.Expression).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyElementResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
	}
}
