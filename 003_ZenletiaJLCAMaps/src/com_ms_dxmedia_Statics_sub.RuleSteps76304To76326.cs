/*
 * Matches and guards parts of s-expressions for a rule. Each step either binds part of an
 * expression into a Frame, or runs a test in the environment extended by that frame. A step
 * returns the frame, or a stream of results, on success and KStream.theEmptyStream on failure. The
 * functor checks z176317 and m76314 strip a head symbol and pass the argument list to a matcher:
 * m76316 for two fixed arguments, or the list walkers z176313 and m76304, which bind each element
 * and test it at once. Every test looks up the function bound to m66744 and applies it to the
 * bound element and to the result of applying z166745 to a constant. A test that yields several
 * results goes on through a GenericInternalFunction built from this object and a numeric id.
 */
using System;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	
	public partial class com_ms_dxmedia_Statics_sub:ClosureAtom
	{
		/// <summary>
		/// Tests a frame in which m76324 has bound z167125. The frame is adjoined to env so z176323
		/// can read that binding. A single non-FALSE result passes the frame through unchanged, and
		/// a single FALSE or an empty stream rejects it. A stream of several results is flatmapped
		/// through internal function 8, with the frame captured as its only free variable.
		/// </summary>
		public Flowable m76326(Flowable matchresult,Environment env,Globals globals)
		{
			// A failed earlier match stops here, so the cast to Frame below only sees a non-empty
			// match result.
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result=null;
			result=z176323(env.adjoin(((Frame)matchresult)),globals);
			if (result==KStream.theEmptyStream)
				result=KStream.theEmptyStream;
			else if (result.isSingletonStream())
			{
				// Any singleton other than Globals.FALSE counts as a pass. Its value is dropped
				// and the original frame is returned, so its bindings flow on.
				if (result!=Globals.FALSE)
					result=matchresult;
				else
					result=KStream.theEmptyStream;
			}
			else
			{
				int functionId=8;
				object[] freeVars=new object[]{matchresult};
				result=result.flatmap(new GenericInternalFunction(this,functionId,freeVars));
			}
			return result;
		}

		/// <summary>
		/// Builds the list (value of z167125, z166745 applied to the one-element list of constant
		/// m71278). It then applies the function bound to m66744 to that list, with null as the
		/// third argument.
		/// </summary>
		public Flowable z176323(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		/// <summary>
		/// The binding step that m76326 tests: binds z167125 to exp and returns the extended frame.
		/// </summary>
		public Flowable m76324(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,exp));
			return cframe;
		}

		/// <summary>
		/// Same test shape as m76326, but it checks the m67124 binding made by m76320 and goes on
		/// through internal function 7.
		/// </summary>
		public Flowable m76322(Flowable matchresult,Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result=null;
			result=z176319(env.adjoin(((Frame)matchresult)),globals);
			if (result==KStream.theEmptyStream)
				result=KStream.theEmptyStream;
			else if (result.isSingletonStream())
			{
				if (result!=Globals.FALSE)
					result=matchresult;
				else
					result=KStream.theEmptyStream;
			}
			else
			{
				int functionId=7;
				object[] freeVars=new object[]{matchresult};
				result=result.flatmap(new GenericInternalFunction(this,functionId,freeVars));
			}
			return result;
		}

		/// <summary>
		/// Same call as z176323, with m67124 in place of z167125.
		/// </summary>
		public Flowable z176319(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable m76320(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,exp));
			return cframe;
		}

		/// <summary>
		/// Only an expression whose functor is m66778 goes on, and only its argument list reaches
		/// m76316. Anything else yields the empty stream.
		/// </summary>
		public Flowable z176317(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))!=null)
				return m76316(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m76316(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// For (p q), z166775 is bound to p and z166751 to q. Both (p) and (p q r) give the
			// empty stream.
			if (exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Functor check for z166783; its argument list goes to the list walker z176313.
		/// </summary>
		public Flowable m76314(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null)
				return z176313(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Takes a list one element at a time. For (a b c), a is bound to m67124 and tested by
		/// m76308. Each surviving result is flatmapped through internal function 6, with the rest
		/// (b c), env and globals captured. An empty list fails.
		/// </summary>
		public Flowable z176313(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp!=Compound.nil)
			{
				int functionId=6;
				object[] freeVars=new object[]{exp.cdr,env,globals};
				return m76308(m76306(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,functionId,freeVars));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts a list of exactly one element: (a) binds a to z167125 and tests it with m76312,
		/// while nil or (a b) gives the empty stream.
		/// </summary>
		public Flowable m76304(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp!=Compound.nil&&((exp.cdr==Compound.nil)))
				return m76312(m76310(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Tests the z167125 binding made by m76310 and goes on through internal function 5.
		/// </summary>
		public Flowable m76312(Flowable matchresult,Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result=null;
			result=z176309(env.adjoin(((Frame)matchresult)),globals);
			if (result==KStream.theEmptyStream)
				result=KStream.theEmptyStream;
			else if (result.isSingletonStream())
			{
				if (result!=Globals.FALSE)
					result=matchresult;
				else
					result=KStream.theEmptyStream;
			}
			else
			{
				int functionId=5;
				object[] freeVars=new object[]{matchresult};
				result=result.flatmap(new GenericInternalFunction(this,functionId,freeVars));
			}
			return result;
		}

		/// <summary>
		/// Differs from z176323 only in the constant given to z166745: m67160 rather than m71278.
		/// </summary>
		public Flowable z176309(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable m76310(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,exp));
			return cframe;
		}

		/// <summary>
		/// Tests each list element that z176313 binds under m67124. Streams of several results go
		/// on through internal function 4.
		/// </summary>
		public Flowable m76308(Flowable matchresult,Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result=null;
			result=z176305(env.adjoin(((Frame)matchresult)),globals);
			if (result==KStream.theEmptyStream)
				result=KStream.theEmptyStream;
			else if (result.isSingletonStream())
			{
				if (result!=Globals.FALSE)
					result=matchresult;
				else
					result=KStream.theEmptyStream;
			}
			else
			{
				int functionId=4;
				object[] freeVars=new object[]{matchresult};
				result=result.flatmap(new GenericInternalFunction(this,functionId,freeVars));
			}
			return result;
		}

		/// <summary>
		/// Pairs the m67124 binding with z166745 applied to m67160.
		/// </summary>
		public Flowable z176305(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		/// <summary>
		/// Binds m67124 to exp. z176313 passes the frame straight to m76308.
		/// </summary>
		public Flowable m76306(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,exp));
			return cframe;
		}
	}
}
