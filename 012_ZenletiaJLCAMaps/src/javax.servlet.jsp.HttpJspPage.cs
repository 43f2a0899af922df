/*
 * Matches a call's arguments against pattern rules and returns the result of the first rule that
 * fits. apply binds the whole argument list to xxxx.z176273 through MUtils.mmpat. z176275 then
 * tries two rules in order on that bound expression. The first rule whose result is not
 * KStream.theEmptyStream has its frame adjoined to the environment and decides the return value.
 * When neither rule yields a frame, Globals.FALSE is returned.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq;

namespace Zenletia.JLCA.Maps
{
	
	public class javax_servlet_jsp_HttpJspPage : ClosureAtom
	{
		public javax_servlet_jsp_HttpJspPage(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z176273, args, env);
			return this.z176275(matchEnv, globals);
		}
		public Flowable z176275(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(xxxx.z176273).getHead();
			Flowable result = null;
			Frame cFrame = PairFrame.nil;
			
			// Both rule methods return the frame they are handed without looking at the
			// expression, so which branch runs depends only on how PairFrame.nil compares with the
			// empty stream.
			if ((result = m76276(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable(xxxx.z176277);
			}
			if ((result = m76278(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}

			return Globals.FALSE;
		}
		
		public Flowable m76278(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m76276(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
	}
	
}
