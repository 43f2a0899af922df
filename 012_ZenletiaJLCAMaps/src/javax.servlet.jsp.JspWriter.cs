/*
 * Uses the same matching scheme as the other map classes: apply binds the argument list to
 * xxxx.z176273 and z176283 tries two rules in order on the bound expression. The first rule that
 * does not return KStream.theEmptyStream wins and its frame is adjoined to the environment. A
 * first-rule match returns the result of calling a closure taken from the environment; otherwise
 * the result is Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq;

namespace Zenletia.JLCA.Maps
{
	
	public class javax_servlet_jsp_JspWriter : ClosureAtom
	{
		public javax_servlet_jsp_JspWriter(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z176273, args, env);
			return this.z176283(matchEnv, globals);
		}
		public Flowable z176283(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(xxxx.z176273).getHead();
			Flowable result = null;
			Frame cFrame = PairFrame.nil;
			
			// The second rule is only tried when this one returns the empty stream.
			if ((result = m76284(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// Looks up the closure bound to xxxx.z176285 in the adjoined environment and
				// applies it to xxxxx.m72070 joined onto Compound.nil through Compound.consFunc,
				// passing null as the expression argument.
				return env.lookupVariable(xxxx.z176285).apply(xxxxx.m72070.cross(Compound.consFunc, Compound.nil), null, globals);
			}
			if ((result = m76286(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}

			return Globals.FALSE;
		}
		
		public Flowable m76286(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m76284(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
	}
	
}
