/*
 * Matches the call's argument against a term pattern and, on a match, builds a result from
 * functions looked up in the environment. apply builds an environment with MUtils.mmpat under
 * z118155, and m21634 matches the head of that value. The pattern is a term with functor m18188
 * holding an m18176 term of two elements and exactly one more argument, bound to z121549; m21640
 * then uses the bound m18172 and z121549.
 */
namespace Zenletia.JLCA.Maps
{
	using System;

    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.primitives;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// Map for com.ms.win32.Ole32.CoGetCallContext.
	/// </summary>
	public class com_ms_win32_Ole32_CoGetCallContext : ClosureAtom
	{
		public com_ms_win32_Ole32_CoGetCallContext(Environment env): base(env){ }

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	        Environment env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return m21634(env, globals);
		}

		/// <summary>
		/// Branches are tried in order: a full match adjoins its first frame and evaluates m21640
		/// in that environment, the m21642 branch returns Compound.nil, and otherwise Globals.FALSE
		/// is returned.
		/// </summary>
		public Flowable m21634(Environment env, Globals globals) {
			Sexp varPat = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable aux = null; Frame lastframe = PairFrame.nil;
			if ((aux = z121639(varPat, lastframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)aux.getHead());
				return m21640(env, globals);
			} else if ((aux = m21642(varPat, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)aux.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
		}

		/// <summary>
		/// Ignores expr and yields the incoming frame unchanged.
		/// </summary>
		public Flowable m21642(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Relies on m18172 and z121549 having been bound by the match; every other name is looked
		/// up in env.
		/// </summary>
		public Flowable m21640(Environment env, Globals globals)
		{
			// The result is dropped, so this call and the next one run only for their effect, here
			// m18160 on the m21524 value. Each cross with Compound.consFunc conses a value onto a
			// tail to form an argument list.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Same for m21538, applied to the m18172 value, which came from the first element of
			// the m18176 term.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Read from the inside out: m18164 takes no arguments, z118163 takes its result, and
			// m18162 takes that plus the constant z121641; m18178 takes the z121549 value and
			// m18192 takes its result. z118191 receives the two outer results as a two-element
			// list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121641.cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Returns the empty stream unless exp has functor m18188; only its argument list goes on.
		/// </summary>
		public Flowable z121639(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
				return m21638(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty argument list fails. Otherwise z121637 matches the first argument, and each of
		/// its frames is passed on to z121635 together with the rest of the list.
		/// </summary>
		public Flowable m21638(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable frames = this.z121637(exp.car, cframe, env, globals);
				return frames.flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when exactly one argument remains and binds it to z121549, e.g. (x) binds
		/// x, while () or (x y) yields the empty stream.
		/// </summary>
		public Flowable z121635(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable z121637(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m21636(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two elements inside the m18176 term, bound to m18172 and z118173 in
		/// that order.
		/// </summary>
		public Flowable m21636(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp = (Compound)exp.cdr ;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp = (Compound)exp.cdr ;
				return cframe;
			}
			return KStream.theEmptyStream;	
		}

		/// <summary>
		/// Label 0 unpacks the state stored by m21638 as rest of list, env and globals; other
		/// labels return null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable resultado = null;
			switch(label) {
				case 0: resultado = this.z121635((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			}
			return resultado;
		}
	}
}
