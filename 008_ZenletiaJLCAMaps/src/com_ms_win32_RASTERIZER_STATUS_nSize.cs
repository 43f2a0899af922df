/*
 * Acts as a callable closure that accepts a compound with a given functor and two arguments, and
 * builds its result from the first argument together with the constant m2496. apply matches the
 * call arguments with MUtils.mmpat and hands the resulting environment to z13647, which reads the
 * head of the value bound to m8. z13649 performs the functor check, and m3648 checks the arity and
 * binds the arguments, producing the frame that m3650 later reads. If that match fails, z13651
 * returns the frame it is given, leading to Compound.nil when it is not the empty stream and to
 * Globals.FALSE otherwise.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.primitives;
	using Zenletia.Kablok.Runtime.matcher;
	public class com_ms_win32_RASTERIZER_STATUS_nSize : ClosureAtom
	{
		public com_ms_win32_RASTERIZER_STATUS_nSize(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z13647(matchedEnv, globals);
		}
		public Flowable z13647(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable temp_flowable = null;
			Frame cframe = PairFrame.nil;
			// The structural match is tried first; only if it returns the empty stream does the
			// fallback clause get a chance.
			if ((temp_flowable = z13649(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)temp_flowable.getHead()));
				return m3650(env, globals);
			}
			else if ((temp_flowable = z13651(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)temp_flowable.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable z13651(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m3650(Environment env, Globals globals)
		{
			// This call runs before the result is built, and its output is forced completely and
			// then ignored.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3630).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies m32 to a list holding the value bound to m26, then applies m16 to that
			// result followed by the constant m2496; with arguments x and y, the result is m16
			// applied to m32's result for x and m2496.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2496).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z13649(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Stripping the functor leaves the cdr as the argument list, and a null check result
			// turns into the empty stream, which sends the caller to its fallback.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return m3648(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m3648(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any argument count other than two fails the match, so the frame gets no partial
			// bindings.
			if (exp.Length() == 2)
			{
				// The first argument goes to m26 and the second to z127, in that order, and each
				// is cast to Flowable before being bound.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
