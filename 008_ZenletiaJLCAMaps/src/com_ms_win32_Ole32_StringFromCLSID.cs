/*
 * Implements a closure that pattern-matches its argument and, on success, evaluates a fixed chain
 * of calls through looked-up variables. apply binds the incoming arguments under z118155 via
 * MUtils.mmpat, and m22286 then destructures that value. z122291 requires an m18188 form, z122289
 * and m22288 match its first argument as an m18176 form with two parts, and z122287, reached
 * through call label 0 after flatmap, requires exactly one remaining argument. The first
 * successful frame's bindings are adjoined to the environment before m22292 runs, so m22292
 * depends on m18172 and z121549 being bound.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	
	public class com_ms_win32_Ole32_StringFromCLSID : ClosureAtom
	{
		public com_ms_win32_Ole32_StringFromCLSID(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment aenv = null;
			// mmpat matches args against the z118155 pattern in the closure's env; the resulting
			// environment is where m22286 finds z118155 again.
			aenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return m22286(aenv, globals);
		}

		public Flowable m22286(Environment env, Globals globals)
		{
            // Only the head of the value bound to z118155 is matched.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable aflow = null;
			Frame cframe = PairFrame.nil;
            // A non-empty stream means the match succeeded; only its first frame (getHead) is
            // adjoined, so any further solutions are ignored.
            if ((aflow = z122291(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = (Environment)env.adjoin((Frame)aflow.getHead());
                return m22292(env, globals);
            }
			else if ((aflow = m22294(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = (Environment)env.adjoin((Frame)aflow.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

		public Flowable m22294(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
            return cframe;
        }

		/// <summary>
		/// Runs three calls in order: the first two are evaluated only for their effects, with
		/// forceAllSolutions draining every solution before the next call starts, and only the
		/// third call's result is returned. Each argument is combined with Compound.consFunc onto
		/// Compound.nil to form the list passed to apply.
		/// </summary>
		public Flowable m22292(Environment env, Globals globals)
		{
			((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			// z118191 receives a two-element list: m18162 applied to (z118163 of m18164 of nil,
			// followed by constant z122293), and m18192 applied to m18178 of the bound z121549.
			return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(((Compound) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122293).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals));
		}

		public Flowable z122291(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when exp is not headed by m18188; otherwise its
			// cdr, the argument list, is matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != (Sexp) null)
				return m22290(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m22290(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list cannot match, so it yields the empty stream.
			if (exp != Compound.nil)
			{
				Flowable aflow = null;
				com_ms_win32_Ole32_StringFromCLSID ab = this;
				int ai = 0;
				// The state layout must match the casts in call case 0: rest of the list, then
				// env, then globals.
				Object[] ae = new Object[3];
				ae[0] = exp.cdr;
				ae[1] = env;
				ae[2] = globals;
				aflow = z122289(exp.car, cframe, env, globals);
				// flatmap applies the label-0 continuation to each frame produced by z122289, so
				// the one-argument check in z122287 runs once per partial match.
				return aflow.flatmap(new GenericInternalFunction(ab, ai, ae));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable z122287(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element is required: (x) binds z121549 to x, while () or (x y) give the
			// empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = (Frame) cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable z122289(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != (Sexp) null)
				return m22288(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m22288(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: (a b) binds m18172 to a and z118173 to b; (a) or (a b c) fail with the
			// empty stream.
			if (exp.Length() == 2)
			{
				cframe = (Frame) cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = (Frame) cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Dispatch target of the GenericInternalFunction created in m22290; arg is a frame from
		/// the stream. Labels other than 0 return null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable value = null;
			int Lcall = label;
			switch (Lcall)
			{
				case 0: 
					value = z122287((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;

			}
			return value;
		}
	}
}
