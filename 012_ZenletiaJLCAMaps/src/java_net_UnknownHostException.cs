/*
 * Applies the function bound to m67068 to a one-element list that holds the constant xxxxx.m642.
 * apply binds the argument list under m67056, and z169953 reads its head back. Neither matcher
 * that z169953 tries inspects that value: both return the empty frame unchanged. The later
 * branches are tried only when that frame compares equal to KStream.theEmptyStream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using matcher = Zenletia.Kablok.Runtime.matcher;
using parser = Zenletia.Kablok.Runtime.parser;
namespace Zenletia.JLCA.Maps
{
	
	
	public class java_net_UnknownHostException : ClosureAtom
	{
		public java_net_UnknownHostException(evaluator.environments.Environment env):base(env)
		{
		}
		
		public override evaluator.streams.Flowable apply(parser.sexpressions.compounds.Compound args, evaluator.streams.Flowable exp, evaluator.Globals globals)
		{
			evaluator.environments.Environment cframe = null;
			cframe = matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
			return z169953(cframe, globals);
		}
		
		public evaluator.streams.Flowable z169953(environments.Environment env, evaluator.Globals globals)
		{
			parser.sexpressions.Sexp arg = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056)).getHead();
			evaluator.streams.Flowable match = null;
			environments.Frame cframe = environments.PairFrame.nil;
			if (( (match = (this.m69954(arg, cframe, env, globals))) != (streams.KStream.theEmptyStream) )) {
				env = env.adjoin((environments.Frame) match.getHead());
				// The argument list is built by crossing m642 with Compound.nil through consFunc,
				// the same construction used for every argument list in these files; the matched
				// frame adds no bindings, so the lookup of m67068 sees the same variables as
				// before.
				return (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068)).apply(((parser.sexpressions.Sexp) (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m642)).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			if (( (match = (z169955(arg, environments.PairFrame.nil, env, globals))) != (streams.KStream.theEmptyStream) )) {
				env = env.adjoin((environments.Frame) match.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public evaluator.streams.Flowable z169955(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Accepts every expression and adds no bindings, so the first branch in z169953 is taken
		/// whenever the empty frame differs from theEmptyStream.
		/// </summary>
		public evaluator.streams.Flowable m69954(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			return cframe;
		}
	}
}
