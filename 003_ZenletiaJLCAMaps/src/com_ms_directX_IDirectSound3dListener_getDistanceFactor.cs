/*
 * Rewrites a single argument expression by pattern matching. apply matches the call's arguments
 * against pattern m60892, and m63034 takes the head of that binding and tries three clauses in a
 * fixed order. Each clause's matcher (z163039, z163041, m63042) returns either a binding frame or
 * KStream.theEmptyStream. The first non-empty result is adjoined to the environment, and the
 * clause's builder expression is then evaluated by applying functions looked up by symbol. The
 * first clause's matcher resumes through flatmap and call label 0, and its result is finished by
 * ifmethod labels 125 and 126.
 */
using System;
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
	/// <summary>
	/// A closure atom whose captured environment is passed to the base constructor and later used
	/// as the parent scope for argument matching in apply.
	/// </summary>
	public class com_ms_directX_IDirectSound3dListener_getDistanceFactor:ClosureAtom
	{
		/// <summary>
		/// Entry point when the closure is called. The exp parameter is not read; only args and the
		/// captured environment feed the match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env;
			// mmpat matches the argument list against pattern m60892 on top of this.env. m63034
			// relies on the variable m60892 being bound in the returned environment.
			env = global::Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, this.env);
			// Dispatch continues with the freshly matched environment, not the captured one.
			return m63034(env, globals);
		}

		/// <summary>
		/// Stores the defining environment through ClosureAtom's constructor so that apply can use
		/// it as this.env.
		/// </summary>
		public com_ms_directX_IDirectSound3dListener_getDistanceFactor(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}

		/// <summary>
		/// Tries three clauses in order and returns the first one that matches. The order matters:
		/// the last matcher accepts anything, so moving it earlier would hide the other two
		/// clauses.
		/// </summary>
		public Flowable m63034(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The value bound to m60892 is a list, and its head is the expression the clauses are
			// matched against.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream;
			// Each matcher starts from an empty frame. Bindings from a failed clause never leak
			// into the next one.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Clause one matches the shape (z160911 (m60908 A B) C), binding m60904=A, z160905=B
			// and z160957=C. Only the first frame of the resulting stream is used.
			if ((stream=z163039(exp,cframe,env,globals))!=global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the frame makes A, B and C visible to the lookupVariable calls in the
				// builder below.
				env = env.adjoin((Frame)stream.getHead());
				// Applies m61546 to the two-element list (A, result of z161547 called with no
				// arguments). The resulting stream is flatmapped into an ifinternalfunction that
				// carries labels 126 and 125, so the final value comes from one of those ifmethod
				// cases evaluated in this environment.
				return env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61546).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161547).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new ifinternalfunction(126,125,this,env,globals));
			}
			// Clause two matches (m60920 C) with exactly one argument, binding z160957=C.
			if ((stream=z163041(exp,cframe,env,globals))!=global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)stream.getHead());
				// Calls z160921 with a five-element list: FALSE, m60922 applied to z160923(), the
				// constant z139069, m60924 applied to z160943(z160947(),
				// z160945(theexecuting((m60946), C)), m62788()), and m60896 applied to m7352.
				return env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(Globals.FALSE.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z139069.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957)).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m62788).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352.cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
			}
			// Clause three's matcher returns the empty frame it receives, so this clause accepts
			// any expression that reached it.
			if ((stream=m63042(exp,global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)stream.getHead());
				// The fallback result is the empty compound.
				return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else 
				return Globals.FALSE;
		}

		/// <summary>
		/// Matches without inspecting expr and returns cframe unchanged, with no bindings added.
		/// </summary>
		public Flowable m63042(Sexp expr, Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Checks that exp has functor m60920, then hands its argument list to m63040. If the
		/// functor differs, it reports no match with the empty stream.
		/// </summary>
		public Flowable z163041(Sexp exp,Frame cframe,global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
			// When wfeFunctorCheckExpression returns non-null, its result is treated as a compound
			// whose cdr is the argument list.
			if ((expr=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920))!=null)
				return m63040(((Compound)expr).cdr,cframe,env,globals);
			else 
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts an argument list of exactly one element and binds it to z160957. For example,
		/// (X) binds X, while () or (X Y) gives the empty stream.
		/// </summary>
		public Flowable m63040(Compound exp,Frame cframe,global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			// Both tests are needed: the first rejects an empty list, and the second rejects lists
			// with two or more elements.
			if (exp!=global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957,exp.car));
				return cframe;
			}
			else 
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks for functor z160911 and passes its arguments to m63038. Any other functor gives
		/// the empty stream.
		/// </summary>
		public Flowable z163039(Sexp exp,Frame cframe,global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp0=null;
			if ((exp0=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911))!=null)
				return m63038(((Compound)exp0).cdr,cframe,env,globals);
			else 
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first argument with z163037, then continues with the remaining arguments for
		/// every frame that match produces. With no arguments at all it fails.
		/// </summary>
		public Flowable m63038(Compound exp,Frame cframe,global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// p0 is a stream of frames, empty when the first argument is not (m60908 A B).
				Flowable p0=z163037(exp.car,cframe,env,globals);
				// flatmap feeds each frame from p0 into call label 0, which checks the remaining
				// arguments exp.cdr against that frame. The state array order (rest, env, globals)
				// must match the casts in call.
				return p0.flatmap(new GenericInternalFunction(this,0,new Object[]{exp.cdr,env,globals}));
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same rule as m63040, but reached through call label 0: the leftover arguments must be
		/// exactly one element, which is bound to z160957 in the frame from the first-argument
		/// match.
		/// </summary>
		public Flowable z163035(Compound exp,Frame cframe,global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957,exp.car));
				return cframe;
			}
			else 
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks that the first argument has functor m60908 and passes its arguments to m63036.
		/// Otherwise it reports the empty stream.
		/// </summary>
		public Flowable z163037(Sexp exp,Frame cframe,global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp0=null;
			if ((exp0=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908))!=null)
				return m63036(((Compound)exp0).cdr,cframe,env,globals);
			else 
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the two arguments of the m60908 form in order: the first to m60904 and the second
		/// to z160905.
		/// </summary>
		public Flowable m63036(Compound exp, Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Exactly two arguments are required. With one or three, the first clause fails as a
			// whole.
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, exp.car));
				exp = (Compound)exp.cdr;
				// exp has already been advanced past the first element, so this car is the second
				// argument.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else 
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}


		#region TrambuleInterface Members

		/// <summary>
		/// Callback target for flatmap. The label picks the continuation, and arg is the frame
		/// produced so far. Any label other than 0 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res=null;
			switch(label)
			{
			// Rebuilds the z163035 call from the state captured in m63038: the remaining
			// arguments, the environment and globals.
			case 0: res = z163035((Compound)state[0], (Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)state[2]);
				break;
			}
			return res;
		}

		/// <summary>
		/// Builds the final result of clause one. Labels 125 and 126 are the two branches passed to
		/// ifinternalfunction. Any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable res=null;
			switch(label)
			{
			// Applies m60914 to two values. The first is z160915(m60916(A), z139069). The second
			// is m60940(m61544(m60896(z11989), z161545(m60916(C), z160917(m5032)))).
			case 125 : 
				res = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z139069.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60940).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z11989.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161545).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m5032.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
				break;
			// Applies m60914 to z160915(m60896(z126659), z139069) and
			// z160917(m60940(m61544(m60896(m38792), m60916(C)))). Unlike label 125, A is not used
			// here.
			case 126 : 
				res = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126659.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z139069.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60940).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m38792.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
				break;
			}
			return res;
		}
		#endregion
	}
}
