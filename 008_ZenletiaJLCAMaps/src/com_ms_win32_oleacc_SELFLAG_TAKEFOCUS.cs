/*
 * Dispatches one call by pattern matching. apply builds a call environment from its arguments, and
 * z123865 takes the head of the value under z118155 as the model. The first clause accepts a
 * compound that passes the m18176 functor check and has exactly two operands; it binds those
 * operands in a fresh frame, adjoins the frame and runs the three calls of m23868 in order.
 * Otherwise m23870 is tried, and GLOBALS.FALSE is returned only when neither clause yields
 * anything but the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;

using GLOBALS=Zenletia.Kablok.Runtime.evaluator.Globals;

namespace Zenletia.JLCA.Maps
{
	public  class com_ms_win32_oleacc_SELFLAG_TAKEFOCUS: ClosureAtom
	{
		public com_ms_win32_oleacc_SELFLAG_TAKEFOCUS(Environment env):base(env){}
		
		public override Flowable apply(Compound args, Flowable exp, GLOBALS globals)
		{
			Environment callEnv = null;
			callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z123865(callEnv, globals);
		}
		
		public Flowable z123865(Environment env, GLOBALS globals)
		{
			Sexp model = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable val = null;
			Frame cframe = PairFrame.nil;
			// KStream.theEmptyStream marks a failed match; any other value carries the binding
			// frame as its head.
			if((val = z123867(model, cframe, env, globals)) != (Flowable) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) val.getHead());
				return m23868(env, globals);
			}
			else
				if((val = m23870(model, PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
				{
					// m23870 hands back the frame it is given, here PairFrame.nil, so this clause
					// yields Compound.nil unless that frame is the empty stream.
					env = env.adjoin((Frame) val.getHead());
					return Compound.nil;
				}
			return GLOBALS.FALSE;
		}
		
		public Flowable m23870(Sexp expr, Frame cframe, Environment env, GLOBALS globals)
		{
			return cframe;
		}
		
		public Flowable m23868(Environment env, GLOBALS globals)
		{
			// The first two results are forced with forceAllSolutions and then discarded, so these
			// calls run only for their effects, and they run before the final call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Returns m18162 applied to two items: the result of z118163 on the zero-argument
			// result of m18164, and this class's own constant z123869.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123869).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable z123867(Sexp exp, Frame cframe, Environment env, GLOBALS globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m23866(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable m23866(Compound exp, Frame cframe, Environment env, GLOBALS globals)
		{
			// Example: a model (f a b) leaves the operands (a b), whose length is 2, so a is bound
			// under m18172 and b under z118173; (f a) or (f a b c) gives the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
