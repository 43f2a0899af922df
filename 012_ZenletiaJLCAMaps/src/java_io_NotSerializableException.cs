/*
 * Rewrites a call through two matchers that both return the frame they receive without inspecting
 * the expression. apply binds the arguments under m20458, and z124385 tries m24386 first. If that
 * frame is not the empty stream, the result is m20462 applied to a one-element list holding the
 * constant z121711. Only otherwise does z124387 get a chance, which yields Compound.nil.
 * Globals.FALSE is the last resort.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class java_io_NotSerializableException : ClosureAtom
	{
		public java_io_NotSerializableException(Environment env) : base(
			env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, 
			Globals globals)
		{
			Environment evalEnv = null;
			evalEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, 
				env);
			return z124385(evalEnv, globals);
		}
		public Flowable z124385(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// Both matchers receive PairFrame.nil directly and return it unchanged, so the head
			// read into exp never affects which branch runs.
			if ((res = m24386(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(
					((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z121711).cross(
						(InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
			}
			else if ((res = z124387(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable z124387(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable m24386(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
	}
}
