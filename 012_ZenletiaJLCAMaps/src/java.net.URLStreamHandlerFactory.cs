/*
 * Has the same two-matcher shape as the URLStreamHandler map, but here p7 is tried first and leads
 * to the not-map value, while p8 leads to the empty list. Both ignore the expression and return
 * the frame they are given. With the nil frame that apply passes in, the result is therefore the
 * same for any argument list.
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
	public class java_net_URLStreamHandlerFactory : ClosureAtom
	{
		#region Constructor
		public java_net_URLStreamHandlerFactory(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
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
			// The order decides the result. Because p7 returns its frame unchanged, this branch is
			// taken whenever the nil frame is not the empty stream, which leaves p8 only as a
			// fallback.
			if ( (val=p7(_Nexpr,PairFrame.nil, env,globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead());
				// The adjoined frame is empty, so not-map is looked up in the environment this
				// closure wraps.
				return env.lookupVariable(NetSymbols.Symbols.NotMap);
			}
			else if ( (val=p8(_Nexpr,PairFrame.nil, env,globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead());
				return Compound.nil;

			}
			else
				return Globals.FALSE;
		}
		#endregion

		#region Anonymous method as a CS funct
		public Flowable p7(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
	)
		{
			return cframe;
		}

		#endregion

		
		#region Terminal method
		public Flowable p8(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
	)
		{
			// Returns cframe as it is, and no bindings are made because the frame came in empty.
			return cframe;
		}
		#endregion
	}
}
