/*
 * Binds its arguments to the expression variable and tries two matchers in a fixed order. It
 * returns the not-map value when the first matcher succeeds, the empty list when only the second
 * does, and FALSE when neither does. Both matchers, p8 and p7, return the frame they are given
 * without inspecting the expression, so what is passed in does not affect the outcome.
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
	public class java_net_URLStreamHandler : ClosureAtom
	{
		#region Constructor
		public java_net_URLStreamHandler(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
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
			// p8 is tried first, and it hands back the nil frame it receives. So this branch wins
			// whenever that frame is not the empty stream, and p7 is then not consulted.
			if ( (val=p8(_Nexpr,PairFrame.nil, env,globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead());
				// No bindings are added, so not-map comes from the environment the closure was
				// built over.
				return env.lookupVariable(NetSymbols.Symbols.NotMap);
			}
			else if ( (val=p7(_Nexpr,PairFrame.nil, env,globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead());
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
			return cframe;
		}
		#endregion


		#region Anonymous method as a CS funct
		public Flowable p8(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
	)
		{
			// Ignores expr and returns cframe, so the result depends only on the frame passed in.
			return cframe;
		}
		#endregion
	}
}
