/*
 * Implements a callable closure that binds its arguments to a pattern variable and then matches
 * the bound value against a nested shape. The shape is an m18188 compound whose elements are an
 * m18176 compound of exactly two parts followed by exactly one more element. The matchers pass a
 * growing Frame along and return KStream.theEmptyStream on failure, and the final element is
 * matched in a continuation reached through flatmap and call. On a match, m22072 evaluates
 * looked-up functions over the bindings; otherwise the fallback matcher or FALSE decides the
 * result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_Ole32_CreatePointerMoniker : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public  com_ms_win32_Ole32_CreatePointerMoniker(Environment env):base(env)
		{}
		public override  Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment env = null;
			// Binds the argument list to z118155 in the closure's captured environment, and that
			// environment is the only state m22066 receives.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
			return m22066(env,globals);
		}
		public Flowable m22066(Environment env,Globals globals)
		{
			Sexp vexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable index = null;
			// Matching starts from the empty frame PairFrame.nil, and an empty stream result means
			// this shape did not match.
			if((index = z122071(vexp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// Only the first solution frame is adjoined, so any further matches are ignored.
				env = env.adjoin((Frame)index.getHead());
				return m22072(env,globals);
			}
			else if((index = m22074(vexp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// The fallback returns its starting frame, so this branch adds no bindings.
				env = env.adjoin((Frame)index.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable m22074(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable m22072(Environment env,Globals globals)
		{
			// Runs only for its effect: forceAllSolutions drains the result stream so it is fully
			// produced before the next call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// From the inside out, m18164 applied to an empty list feeds z118163, and that result
			// together with the constant z122073 feeds m18162; separately, z121549 goes through
			// m18178 and then m18192, and both results form the arguments of z118191.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122073).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z122071(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
			{
				return m22070(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m22070(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!Object.ReferenceEquals(exp,Compound.nil))
			{
				Flowable index = z122069(exp.car,cframe,env,globals);
				com_ms_win32_Ole32_CreatePointerMoniker self = this;
				// Each frame from matching the first element is passed, through call label 0, to
				// z122067 together with the remaining elements, which extends that frame.
				return index.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
					self,
					0,
					new object[]{exp.cdr,env,globals}
					));
			}
			return KStream.theEmptyStream;
		}
		public Flowable z122067(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts exactly one remaining element, so (c) binds z121549 to c while () or (c d)
			// fail.
			if(!Object.ReferenceEquals(exp,Compound.nil) && Object.ReferenceEquals(exp.cdr,Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable z122069(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
			{
				return m22068(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m22068(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// For (a b) this binds m18172 to a and z118173 to b; any other count fails.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public override  Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				// Handles the continuation created in m22070, where state holds the remaining
				// elements, the environment and the globals in that order, and arg is the frame
				// matched so far.
				case 0:
					result = z122067((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
			}
			;
			return result;
		}
	}
}
