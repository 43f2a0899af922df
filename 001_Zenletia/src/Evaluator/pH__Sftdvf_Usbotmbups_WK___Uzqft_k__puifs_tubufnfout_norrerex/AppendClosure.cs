/*
 * Implements a closure whose apply, for id 0, accepts exactly one argument and then evaluates a
 * nested call chain over variables in the environment, extended with an empty frame. When the
 * argument shape does not match, it falls back on the expression passed in. The
 * CallXOperatorSymbol marker yields the empty stream, any other symbol is returned as is, and
 * anything else raises UnknownErrorException.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
{
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	public  class AppendClosure:ClosureAtom   {
		public Flowable TryBindEmptyFrame(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			// Matches only a one-element list. For (a), the cdr is nil and the empty frame is
			// returned. For () or (a b), the empty stream signals no match.
			if ( ( exp != Compound.nil ) && ( exp.cdr == Compound.nil ) )
				return result;
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateAppend(Environment env, Globals globals)
		{
			// Combines the ExpressionOptSymbol value with consFunc and passes it to the
			// ArrowSymbol value. That result is combined with appendFunc and passed to the
			// ThrowMarkerSymbol value.
			return ( env.lookupVariable(StatementSymbols.ThrowMarkerSymbol).apply( env.lookupVariable(StatementSymbols.ArrowSymbol).apply( env.lookupVariable(StatementSymbols.ExpressionOptSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals));
		}
		private int closureid = 0;
		public AppendClosure(int cid,Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{	
			Flowable result=null;
			Flowable tmpstr=null;
			int tcase = closureid;
			switch(tcase)
			{
				case 0: 
					tmpstr = TryBindEmptyFrame(args, env, globals);
					if (tmpstr!=KStream.theEmptyStream)
						result = EvaluateAppend(env.adjoin((Frame)tmpstr.getHead()), globals);
				break;
			}
			if (tmpstr==KStream.theEmptyStream)
				if (exp==StatementSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
			return result;
		}
	}
}
