/*
 * Implements a callable closure that matches the head of its argument list against a two-operand
 * z112777 form and, on a match, runs a fixed chain of calls in the extended environment. apply
 * binds the arguments under m12756, m13234 tries m13236 and z113235 to build a frame, then z113237
 * evaluates with that frame. If the match fails the z113239 fallback is tried, and Globals.FALSE
 * is returned only when both give the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	public class com_ms_win32_LOGFONT_lfClipPrecision:ClosureAtom
	{
		public com_ms_win32_LOGFONT_lfClipPrecision(Environment env):base(env)
		{
		}
		/// <summary>
		/// The environment is built from the captured this.env plus the argument binding; the exp
		/// parameter is not used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			environment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return m13234(environment, globals);
		}
		public Flowable m13234(Environment env, Globals globals)
		{
			Sexp _aexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable _cstate = null;
			Frame cFrame = PairFrame.nil;
			// Each matcher returns KStream.theEmptyStream on failure, so on success the head of
			// _cstate is the Frame of new bindings.
			if ((_cstate = m13236(_aexp, cFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)_cstate.getHead());
				return z113237(env, globals);
			}
			else if ((_cstate = z113239(_aexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The fallback starts from PairFrame.nil without inspecting the expression; this
				// branch returns Compound.nil.
				env = env.adjoin((Frame)_cstate.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable z113239(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z113237(Environment env, Globals globals)
		{
			// Applies z112761 to a one-element list holding the value of z113217 and forces all
			// solutions so that stream is fully evaluated before the result call; its value is
			// discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113217).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Applies z112763 to a two-element list: the result of applying z112779 to the matched
			// z112773 value, then the constant m13238.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13238).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		public Flowable m13236(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return z113235(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z113235(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands must follow the functor, e.g. three yield the empty stream; the
			// first binds to z112773, the second to m12774.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
