/*
 * Matches one expression against two patterns in order. A $call form with exactly one argument
 * yields the value of the not-map variable, and any other expression yields the empty list. The
 * outer apply binds the incoming arguments to the expression variable, and the inner apply reads
 * that expression back, tries p8 and then p7, and adjoins the winning frame to the environment. p8
 * checks the functor and hands the argument list to MatchCallArguments, which binds b to the sole
 * argument.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	public class java_net_URLEncoder_URLEncoder : ClosureAtom
	{
		#region Constructor
		public java_net_URLEncoder_URLEncoder(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		#endregion
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env;
			env = MUtils.mmpat(NetSymbols.Symbols.Expression, args, this.env);
			return apply(env, globals);
		}


		#region Anonymous method as a CS funct
		public Flowable apply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp _Nexpr = env.lookupVariable(NetSymbols.Symbols.Expression).getHead();
			Flowable val;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// p8 must be tried first, because p7 accepts any expression and trying it first would
			// hide the $call case.
			if ((val=p8(_Nexpr,cframe,env,globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead());
				// The frame binds only b, so not-map is resolved from the environment that env
				// extends.
				return env.lookupVariable(NetSymbols.Symbols.NotMap);
			}
			else if ( (val=p7(_Nexpr,PairFrame.nil, env,globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead());
				// The frame from p7 binds nothing, so this branch ends in a fixed empty list.
				return Compound.nil;

			}
			else
				return Globals.FALSE;
		}
		#endregion

		
		#region Terminal method
		public Flowable p7(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
	)
		{
			// Returns the incoming frame untouched, so this pattern adds no bindings and does not
			// look at expr.
			return cframe;
		}
		#endregion


		#region Anonymous method as a CS funct
		public Flowable p8(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, NetSymbols.Symbols.DollarCall))!=null)
	{
			// cdr strips the functor, so for ($call x) the list passed on is (x).
			return MatchCallArguments(((Compound)exp).cdr, cframe, env,globals);
	}
					return KStream.theEmptyStream;
		}

		#endregion

		#region Anonymous method as a CS funct
		public Flowable MatchCallArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	// True only for a one-element list: ($call) passes nil and fails the first test, and ($call x
	// y) has a non-nil cdr and fails the second.
	if( object.ReferenceEquals(exp, Compound.nil) == false && object.ReferenceEquals(exp.cdr, Compound.nil))
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(NetSymbols.Symbols.SymbolB, (Flowable	) exp.car));
		return cframe;
	}
	// The empty stream signals no match, which makes apply fall through to p7.
	return KStream.theEmptyStream;
		}
		#endregion
	}
}
