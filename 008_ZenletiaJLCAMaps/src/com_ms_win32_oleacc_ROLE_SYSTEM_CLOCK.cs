/*
 * Matches the closure's arguments against a two-operand pattern and, on a match, runs a fixed
 * chain of calls through functions found in the environment. apply binds the arguments under
 * z118155, and z123345 reads that binding's head and selects a case. z123347 and m23346 check the
 * functor and bind both operands into a frame. That frame must be adjoined before m23348 runs,
 * since m23348 looks up the bound operand.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_oleacc_ROLE_SYSTEM_CLOCK:ClosureAtom
	{
		public com_ms_win32_oleacc_ROLE_SYSTEM_CLOCK(Environment env):base(env)
		{
			
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment nenv = null;
			// mmpat binds args under z118155 through the captured env. z123345 looks up that key,
			// so changing one side means changing the other.
			nenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
			return z123345(nenv,globals);
		}

		public Flowable z123345(Environment env,Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if((result = z123347(expr,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return m23348(env,globals);
			}
			else if((result = m23350(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// This case runs when the first case fails and m23350, which returns PairFrame.nil
				// unchanged, gives something other than KStream.theEmptyStream. The result is
				// Compound.nil, and m23348 is not called.
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else
			
				return Globals.FALSE;
		}

		public Flowable m23350(Sexp expr,Frame cframe,Environment env,Globals globals) => cframe;

		public Flowable m23348(Environment env,Globals globals)
		{
			// The function under m18160 is applied to a one-element list of m22328's value, and
			// forceAllSolutions drains the stream for its effects. The following line does
			// likewise with m21538 on the operand under m18172.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The returned value is m18162 applied to two items: z118163 applied to m18164's
			// result on no arguments, then the constant z123349.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123349).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable z123347(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null from wfeFunctorCheckExpression for functor m18176 makes this return the empty
			// stream. Otherwise its result's cdr carries the operands on to m23346.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m23346(((Compound)exp).cdr,cframe,env,globals);
			else

				return KStream.theEmptyStream;
		}

		public Flowable m23346(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The operand list must have length 2. For (a b), a goes to m18172 and b to z118173.
			// Lengths such as 1 or 3 give the empty stream with no bindings.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else

     			return KStream.theEmptyStream;
		}
	}
}
