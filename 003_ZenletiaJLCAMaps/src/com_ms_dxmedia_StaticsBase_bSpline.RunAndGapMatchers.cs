/*
 * Part of a closure atom whose methods either evaluate calls against an environment or match an
 * argument list and yield frames of bindings as streams, where KStream.theEmptyStream means no
 * match. Matching starts at gap0, which checks the functor and passes the arguments to gap1. Each
 * step matches one element, often filters it with a guard, and resumes through a numbered
 * GenericInternalFunction continuation on this object. State passes only through bindings:
 * adjointToFrame and gap6 add them, and run, gap and eval13 read them with env.lookupVariable.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	
	
	/// <summary>
	/// Definition of Class com_ms_dxmedia_StaticsBase_bSpline
	/// </summary>
	public partial class com_ms_dxmedia_StaticsBase_bSpline:ClosureAtom
	{
		
		/// <summary>
		/// Applies the function bound to m77880 to a two-element list: the value of z177879, which
		/// adjointToFrame binds, then the result of calling z177881 with an empty argument list.
		/// </summary>
		public  Flowable run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177881).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
			}
		
		/// <summary>
		/// Binds z177879 to exp and returns the extended frame; a Frame is returned as a Flowable,
		/// so the frame itself is the match result.
		/// </summary>
		public  Flowable adjointToFrame(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879, (Flowable) exp));
			return (cframe);
			}
		
		public  Flowable gap(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// The stream from z177845, applied to the value of m77846, is forced and then
			// discarded, so this call only has an effect through forcing, and that happens before
			// the return value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177845).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77846).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// Forced and discarded the same way: z177915 receives m77916 applied to the value of
			// m77856.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns z177917 applied to two arguments. The first starts from m77848 applied to
			// z177849's result and passes through z177847 three times, adding the xxxxx constants
			// m66822, z166823 and m78092 in that order; these constants are passed as they are,
			// not looked up. The second is z177919 applied to m77916 of z177879, z177887, z177895,
			// z177901 and m77906, in that order.
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177917).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177849).apply((Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)
							.cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals)
							.cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals)
							.cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m78092).cross(Compound.consFunc, Compound.nil)), null, globals)
							.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177919).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))),
							null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
			}
		
		public  Flowable gap0(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// A null from wfeFunctorCheckExpression means exp does not have the functor z177913;
			// otherwise only the cdr, the arguments, is matched further.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913)) != null) return gap1(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream ;
			}
		
		public  Flowable gap1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// An empty list gives no match. The continuation receives no cframe, so later steps
			// start from each frame that m78064 produced.
			if (exp != Compound.nil) return m78064(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 66, exp.cdr, env, globals)); else return KStream.theEmptyStream ;
			}
		
		public  Flowable gap2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// z178067 matches the element and z178069 filters that result before continuation 65
			// takes the rest.
			if (exp != Compound.nil) return z178069(z178067(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 65, exp.cdr, env, globals)); else return KStream.theEmptyStream ;
			}
		
		public  Flowable gap3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if (exp != Compound.nil) return m78074(m78072(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 64, exp.cdr, env, globals)); else return KStream.theEmptyStream ;
			}
		
		public  Flowable gap5(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if (exp != Compound.nil) return z178079(z178077(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 63, exp.cdr, env, globals)); else return KStream.theEmptyStream ;
			}
		
		/// <summary>
		/// gap8 is called with three arguments here, so this picks the Flowable guard overload, not
		/// the four-parameter list matcher.
		/// </summary>
		public  Flowable gap4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if (exp != Compound.nil) return gap8(m78082(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 62, exp.cdr, env, globals)); else return KStream.theEmptyStream ;
			}
		
		public  Flowable gap8(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// Exactly one argument must remain, so a list like (x) matches and a list with two
			// elements gives no match; gap6 binds m77906 to x and gap7 filters the frame, with no
			// further continuation.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return gap7(gap6(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream ;
			}
		
		public  Flowable gap7(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable tempFlow = null;
			// The match result is a Frame, so adjoining it lets eval13 see m77906.
			tempFlow = eval13(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			// Each else binds to the nearest if: the first to the FALSE test, the second to the
			// singleton test. An empty result rejects. A single result rejects only if it is the
			// Globals.FALSE object and otherwise returns the frame unchanged. Several results are
			// flatmapped through continuation 61, which carries matchresult.
			if (tempFlow == KStream.theEmptyStream) tempFlow = KStream.theEmptyStream ;
			else if(tempFlow.isSingletonStream()) if (tempFlow != Globals.FALSE) tempFlow = matchresult ;
			else tempFlow = KStream.theEmptyStream ;
			else tempFlow = tempFlow.flatmap(new GenericInternalFunction(this, 61, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matchresult)));
			return tempFlow;
			}
		
		public  Flowable eval13(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// Applies m77880, the function run also uses, to the value of m77906 and to z177889
			// applied to the constant m67160.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
		
		public  Flowable gap6(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906,(Flowable) exp));
			return (cframe);
			}
		
		/// <summary>
		/// Same decisions as gap7, but the test is z178081 on the frame from m78082, and several
		/// results go to continuation 60.
		/// </summary>
		public  Flowable gap8(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable tempFlow = null;
			tempFlow = z178081(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (tempFlow == KStream.theEmptyStream) tempFlow = KStream.theEmptyStream ;
			else if(tempFlow.isSingletonStream()) if (tempFlow != Globals.FALSE) tempFlow = matchresult ;
			else tempFlow = KStream.theEmptyStream ;
			else tempFlow = tempFlow.flatmap(new GenericInternalFunction(this, 60, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matchresult)));
			return tempFlow;
			}
	}
}
