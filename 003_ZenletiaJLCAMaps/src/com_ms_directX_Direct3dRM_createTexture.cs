/*
 * A closure that takes one argument expression, sorts it by shape against three clause patterns
 * tried in a fixed order, and builds its result by applying functions looked up in the
 * environment. apply matches the incoming arguments into a fresh environment, and EvaluateClauses
 * takes the expression from it and tries the nested-call pattern, then the three-argument call
 * pattern, then a catch-all. Matchers pass a Frame along, extend it with the frame addBinding
 * returns, and report failure by returning KStream.theEmptyStream. A successful frame is adjoined
 * to the environment so each body can look up the bound names. The nested pattern continues
 * through call with label 0, and its body hands off to an ifinternalfunction carrying labels 22
 * and 21, the two cases of ifmethod.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	//Import Begin
	public class com_ms_directX_Direct3dRM_createTexture : ClosureAtom
	{
		/// <summary>
		/// The environment passed here goes to the ClosureAtom base; apply later matches incoming
		/// arguments against this.env, not against any caller environment.
		/// </summary>
		public com_ms_directX_Direct3dRM_createTexture(Environment env) : base(env){}

		#region CallMethodOverride
		/// <summary>
		/// MUtils.mmpat matches the argument list against the pattern held in m20434 within
		/// this.env and yields an environment in which m20434 is bound; the clauses are then
		/// evaluated in that environment.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
			env=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)MUtils.mmpat((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20434,args,this.env);
			// EvaluateClauses gets the new environment, so bindings from the argument match and
			// from clause matching stay local to this call.
			return EvaluateClauses(env,globals);
		}
		#endregion

		/// <summary>
		/// Returns the result of the first clause whose pattern matches, in the order nested call,
		/// plain call, catch-all. Globals.FALSE is returned only when even the catch-all reports no
		/// match.
		/// </summary>
		public Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		// The head of the value bound to m20434 is the expression every clause pattern inspects.
		Sexp e=(Sexp)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20434).getHead();
		Flowable m=null;
		// Each pattern attempt is handed this frame. frm itself is never reassigned, and the
		// matchers extend only their own cframe parameter.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frm=PairFrame.nil;
			// Nested form: functor m20470, then a target compound with functor m20450 and exactly
			// two arguments, then exactly three more arguments. The head of the matched stream is
			// the frame holding all five bindings.
			if ((m=MatchNestedCallPattern(e,frm,env,globals))!=KStream.theEmptyStream)
			{
				// Adjoining the frame makes m20446, z120447, m21980, z121981 and m21982 visible to
				// lookupVariable in the body below and in ifmethod, which receives this env.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)m.getHead());
				// Applies m26660 to a two-element list: the target's first argument m20446 and the
				// result of calling z126661 with no arguments. It then flatmaps the outcome into
				// an ifinternalfunction built with labels 22 and 21, which match the two cases in
				// ifmethod. Each cross with Compound.consFunc pairs a value with the list after
				// it, so x.cross(consFunc, Compound.nil) is a one-element list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m26660).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20446).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126661).apply(Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(22,21,this,env,globals));
			}

			else 
			if ((m=MatchCallPattern(e,frm,env,globals))!=KStream.theEmptyStream)
			{
				// The plain form is tried only after the nested form fails: functor z121015 with
				// exactly three arguments, bound as m21980, z121981 and m21982.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)m.getHead());
				// Calls z125883 with five elements: Globals.FALSE; m25884 applied to the
				// zero-argument results of z125885 and m25886; the constant z127389; z125887
				// applied to one entry per bound argument; and m20438 applied to the constant
				// m27392. Each per-argument entry is z125941 applied to three things: m25962's
				// result, z125943 of MUtils.theexecuting over a one-element compound holding
				// m25944 and that argument's value, and m20438 of a constant. That constant is
				// m22610 for m21980 and z122407 for both z121981 and m21982.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125883).apply(Globals.FALSE.cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25884).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125885).apply(Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25886).apply(Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z127389.cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125887).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25962).apply(Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944,(Compound)Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21980)).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m22610.cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25962).apply(Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944,(Compound)Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121981)).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z122407.cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25962).apply(Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944,(Compound)Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21982)).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z122407.cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m27392.cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))))),(Flowable)null,globals);
			}
			
			else 
			if ((m=MatchAnyPattern(e,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				// The catch-all accepts any expression, so a shape neither earlier clause
				// recognises yields Compound.nil rather than FALSE. For example, a z121015 call
				// with two arguments fails the length check in BindCallArguments and lands here.
				// This clause has to stay last or it would shadow the others.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)m.getHead());
				return Compound.nil;
			}
			
			else return Globals.FALSE;
		}
		//Clauses BEGIN
		//createTexture
		//Clauses END
		//Clause sets BEGIN
		//createTexture
		public Flowable MatchAnyPattern(Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		// Catch-all matcher: it succeeds with the frame it was given, ignores expr and adds no
		// bindings.
		return cframe;
		}
		
		//Clause set Conditions BEGIN
		//createTexture
		public Flowable MatchCallPattern(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121015))!=null) return BindCallArguments(((Compound)exp).cdr,cframe,env,globals);
		// Reached when wfeFunctorCheckExpression returns null, meaning the functor is not z121015.
		// On a match, the arguments after the functor (the cdr) go to BindCallArguments.
		return KStream.theEmptyStream;
		}
		
		//Clause set Conditions END
		//Clause set functions BEGIN
		//createTexture
		public Flowable BindCallArguments(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		// Exactly three arguments are required. For (a b c) it binds m21980 to a, z121981 to b and
		// m21982 to c, in that order. Both (a b) and (a b c d) fall through to the empty stream,
		// so the clause fails.
		if (exp.Length() ==3)
		{ cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21980,(Flowable)exp.car));
		exp=(Compound)exp.cdr;
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121981,(Flowable)exp.car));
		exp=(Compound)exp.cdr;
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21982,(Flowable)exp.car));
		exp=(Compound)exp.cdr;
		return cframe;
		}
		// A length mismatch is reported as no match rather than as an error, which lets
		// EvaluateClauses move on to the next clause.
		return KStream.theEmptyStream;
		}
		//Clause set functions END
		
		//Clause set Conditions BEGIN
		//createTexture
		public Flowable MatchNestedCallPattern(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20470))!=null) return MatchNestedCallArguments(((Compound)exp).cdr,cframe,env,globals);
		// Same functor test as MatchCallPattern, but for m20470. The argument list is then matched
		// piece by piece in MatchNestedCallArguments.
		return KStream.theEmptyStream;
		}
		
		//Clause set Conditions END
		//Clause set functions BEGIN
		//createTexture
		public Flowable MatchNestedCallArguments(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		// The first argument is matched as the target. For each frame that match yields, flatmap
		// runs a GenericInternalFunction with label 0, which goes through call to
		// BindNestedCallArguments. Its state array captures the remaining arguments, env and
		// globals, in that order. The nil check makes an empty argument list fail before car is
		// taken.
		if (exp != Compound.nil)
		return MatchTargetPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
		// No arguments after m20470 means there is no target to match, so the nested clause fails.
		return KStream.theEmptyStream;
		}
		//Clause set functions END
		
		//Clause set functions BEGIN
		//createTexture
		public Flowable BindNestedCallArguments(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		// Same three-argument binding as BindCallArguments, but it starts from the frame
		// MatchTargetPattern produced, so a success carries the target's two bindings plus these
		// three. For arguments (T x y z) this method receives (x y z).
		if (exp.Length() ==3)
		{ cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21980,(Flowable)exp.car));
		exp=(Compound)exp.cdr;
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121981,(Flowable)exp.car));
		exp=(Compound)exp.cdr;
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21982,(Flowable)exp.car));
		exp=(Compound)exp.cdr;
		return cframe;
		}
		// A count other than three after the target fails the clause; (T x y) fails even when T
		// matched.
		return KStream.theEmptyStream;
		}
		//Clause set functions END
		
		//Clause set Conditions BEGIN
		//createTexture
		public Flowable MatchTargetPattern(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20450))!=null) return BindTargetArguments(((Compound)exp).cdr,cframe,env,globals);
		// The target must be a compound with functor m20450, or the whole nested clause fails.
		return KStream.theEmptyStream;
		}
		
		//Clause set Conditions END
		//Clause set functions BEGIN
		//createTexture
		public Flowable BindTargetArguments(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		// Requires exactly two arguments, binding the first to m20446 and the second to z120447.
		// The nested branch passes m20446 to m26660, and label 21 in ifmethod passes it through
		// m20452 to z120451.
		if (exp.Length() ==2)
		{ cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20446,(Flowable)exp.car));
		exp=(Compound)exp.cdr;
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z120447,(Flowable)exp.car));
		exp=(Compound)exp.cdr;
		return cframe;
		}
		// A target with one or three arguments fails here, and the nested clause fails with it.
		return KStream.theEmptyStream;
		}
		//Clause set functions END
		//Clause sets END

		//Call method override BEGIN
		public override Flowable call(int label, object[] state, Sexp arg) 
		{
		// Continuation entry for GenericInternalFunction. Label 0 is the only label handled; arg
		// is the frame from the target match, and any other label returns null.
		Flowable flow=null;
		switch(label)
		{
		// These casts rely on the exact state order {remaining arguments, env, globals} built in
		// MatchNestedCallArguments. Reordering that array means changing these indices too.
		case 0: flow=BindNestedCallArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		}
		return flow;
		}
		//Call method override END
		//Body methods BEGIN
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
		// Holds the two bodies of the nested clause, keyed by the labels given to
		// ifinternalfunction. env is the one adjoined with the nested-call bindings, so lookups of
		// m20446, m21980, z121981 and m21982 resolve. Unknown labels return null.
		Flowable flow=null;
		// Label 21 applies z126657 to m20438 of the constant m27388 and to m20472 of a two-element
		// list. That list holds z120451 applied to m20452 of m20446 and the constant z127389,
		// followed by m20474 applied to three m25958 entries. The first entry is m20452 of m21980.
		// The entries for z121981 and m21982 are each z126657 of m20438 of z122407 plus m26228
		// applied to m20452 of the argument and m20474 of m5032.
		switch(label)
		{
		//createTexture - Clause nrform:1
		case 21: flow=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126657).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m27388.cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20472).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z120451).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20446).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z127389.cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20474).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25958).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21980).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25958).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126657).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z122407.cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m26228).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121981).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20474).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m5032.cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25958).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126657).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z122407.cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m26228).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21982).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20474).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m5032.cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals);
		// Label 22 builds the same shape as label 21 with two differences. z120451 receives m20438
		// of the constant z126659 in place of m20452 of m20446. The entries for z121981 and m21982
		// pass m20452 of the argument straight to z126657, without the m26228 and m5032 wrapping.
		break;
		//createTexture - Clause nrform:2
		case 22: flow=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126657).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m27388.cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20472).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z120451).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z126659.cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z127389.cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20474).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25958).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21980).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25958).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126657).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z122407.cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121981).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25958).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126657).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z122407.cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21982).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals);
		break;
		}
		return flow;
		}
		//Body methods END
	}
	//Import End
}
