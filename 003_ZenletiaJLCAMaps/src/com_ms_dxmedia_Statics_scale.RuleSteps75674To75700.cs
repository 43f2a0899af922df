/*
 * Matches expressions against rule patterns and returns a stream of binding frames, one per
 * successful match. The entry methods check the head functor and then walk the argument list. Each
 * argument is bound to a variable in a frame, that frame is joined to the environment, and a guard
 * is applied to it. The frame is kept only when the guard gives something other than FALSE. The
 * rest of the argument list, and guards that give several results, are handed on through flatmap
 * to GenericInternalFunction objects tagged with numbers.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	
	public partial class com_ms_dxmedia_Statics_scale:ClosureAtom
	{
		/// <summary>
		/// The functor check gives back the expression or null. Null means there is no match and
		/// the empty stream is returned; otherwise only the argument list (cdr) is matched.
		/// </summary>
		public Flowable m75700(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null)
				return z175699(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z175699(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// An empty argument list gives no solutions. Otherwise the first argument is bound to
			// m67124 and guarded, and each frame that passes is sent to the tag-35 function, which
			// holds the remaining arguments, env and globals.
			if (exp!=Compound.nil)
				return m75694(m75692(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,35,exp.cdr,env,globals));
			else
				return KStream.theEmptyStream;
		}
		public Flowable m75690(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts exactly one remaining argument. An empty list, or a list with a second
			// element, gives no solutions.
			if (exp!=Compound.nil && exp.cdr==Compound.nil)
				return m75698(m75696(exp.car,cframe,env,globals),env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m75698(Flowable matchresult,Environment env,Globals globals)
		{
			// An empty match result stops here. Otherwise the guard runs in env extended with the
			// match, which the cast requires to be a Frame.
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable flowret=null;
				flowret=z175695(env.adjoin((Frame)matchresult),globals);
				// An empty guard stream rejects the match.
				if (flowret==KStream.theEmptyStream)
					flowret=KStream.theEmptyStream;
				else if (flowret.isSingletonStream())
				{
					// A singleton result is compared by reference, so only the Globals.FALSE
					// instance rejects. Any other single value, such as a number, passes and the
					// original frame is returned unchanged.
					if ((object) flowret!=(object) Globals.FALSE)
						flowret=matchresult;
					else
						flowret=KStream.theEmptyStream;
				}
				else
					flowret=flowret.flatmap(new GenericInternalFunction(this,34,matchresult));
				return flowret;
			}
		}
		public Flowable z175695(Environment env,Globals globals)
		{
			
			// Guard: applies the function bound to m66744 to an argument list. The list is made by
			// cross with Compound.consFunc from the value of z167125 and the result of calling
			// z167177 with no arguments.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable m75696(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds the argument to z167125 and returns the resulting frame as the match result,
			// ready for m75698 to guard.
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,exp));
			return cframe;
		}
		public Flowable m75694(Flowable matchresult,Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable flowret=null;
				flowret=z175691(env.adjoin((Frame)matchresult),globals);
				if (flowret==KStream.theEmptyStream)
					flowret=KStream.theEmptyStream;
				else if (flowret.isSingletonStream())
				{
					// Same three-way rule as m75698: FALSE rejects, any other single value keeps
					// the frame, and several results go to tag 33.
					if ((object) flowret!=(object) Globals.FALSE)
						flowret=matchresult;
					else
						flowret=KStream.theEmptyStream;
				}
				else
					flowret=flowret.flatmap(new GenericInternalFunction(this,33,matchresult));
				return flowret;
			}
		}
		public Flowable z175691(Environment env,Globals globals)
		{
			
			// Same guard shape as z175695, but it tests the variable m67124 bound by m75692.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable m75692(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds the first argument to m67124. z175699 pairs this with the m75694 guard.
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,exp));
			return cframe;
		}
		public Flowable m75688(Environment env,Globals globals)
		{
			
			// forceAllSolutions runs this call to completion at once, so its effects happen before
			// the result is built even though its stream is thrown away.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			
			// Also forced eagerly, and it runs after the previous call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Result: m66766 applied to two arguments. The first is m66732 applied to z166821();
			// this is then wrapped by z166731 three times, adding m66822, z166823 and z175689 in
			// turn. The second is m66768 applied to z166795 of m67124 and z166795 of z167125.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z175689.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z175687(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A second entry point, checking for the m66754 functor. A null check result gives the
			// empty stream.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null)
				return m75686(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m75686(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Each frame from m75676 for the first argument goes on to the rest of the list
			// through the tag-32 function.
			if (exp!=Compound.nil)
				return m75676(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,32,exp.cdr,env,globals));
			else
				return KStream.theEmptyStream;
		}
		public Flowable m75674(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds the head argument with z175679, guards it with z175681, and hands the
			// remaining arguments to tag 31.
			if (exp!=Compound.nil)
				return z175681(z175679(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,31,exp.cdr,env,globals));
			else
				return KStream.theEmptyStream;
		}
		public Flowable z175677(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Last-argument step: a list of exactly one element is bound by z175683 and guarded by
			// z175685. Anything else gives no solutions.
			if (exp!=Compound.nil && exp.cdr==Compound.nil)
				return z175685(z175683(exp.car,cframe,env,globals),env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z175685(Flowable matchresult,Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable flowret=null;
				// The guard runs in env joined with the frame from z175683, so z167125 is visible
				// to m75682.
				flowret=m75682(env.adjoin((Frame)matchresult),globals);
				if (flowret==KStream.theEmptyStream)
					flowret=KStream.theEmptyStream;
				else if (flowret.isSingletonStream())
				{
					if ((object) flowret!=(object) Globals.FALSE)
						flowret=matchresult;
					else
						flowret=KStream.theEmptyStream;
				}
				else
					flowret=flowret.flatmap(new GenericInternalFunction(this,30,matchresult));
				return flowret;
			}
		}
		public Flowable m75682(Environment env,Globals globals)
		{
			
			// The same guard expression as z175695: m66744 over the value of z167125 and the
			// result of z167177().
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z175683(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds the last argument to z167125. The frame is returned as the match result, which
			// z175685 then guards.
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,exp));
			return cframe;
		}
	}
}
