/*
 * Rewrites one argument term by matching its first element against three pattern clauses, tried in
 * order. apply binds the whole argument list to the pattern variable m60892, and m61738 reads that
 * value back and tests a z160911 form, then an m60920 form, then a fallback. Each matcher builds a
 * Frame of bindings with addBinding and returns it on success, or KStream.theEmptyStream on
 * failure. The first frame found is adjoined to the environment, which every later variable lookup
 * reads. The first clause finishes matching through flatmap into call, then hands its bindings to
 * ifmethod; the second clause builds its result directly.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps{
	/// <summary>
	/// Holds everything for this closure in one class: the match clauses, the matching continuation
	/// (call, label 0) and the two branch bodies (ifmethod, labels 115 and 116).
	/// </summary>
	public class com_ms_directX_IDirectPlay2_createPlayer:ClosureAtom
	{
		/// <summary>
		/// The captured environment goes to ClosureAtom. In apply, env means that inherited
		/// environment; in m61738 and the helpers, a parameter of the same name hides it.
		/// </summary>
		public com_ms_directX_IDirectPlay2_createPlayer(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchenv = null;
			// Matches args against a pattern made only of the variable m60892. The returned
			// environment holds that binding, and m61738 looks it up by the same name.
			matchenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, env);
			return m61738(matchenv, globals);
		}
		public Flowable m61738(Environment env, Globals globals)
		{
			// getHead keeps only the first element of the bound value, so the clauses below never
			// see any later elements.
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			Flowable matchresult = null;
			// Every clause starts from this empty frame and builds its own bindings from it.
			Frame cframe = PairFrame.nil;
			// First clause: the head must look like (z160911 (m60908 a b) c d e f). That is five
			// arguments, the first of which is an m60908 form with exactly two.
			if((matchresult= z161743(head,cframe,env,globals))!=KStream.theEmptyStream){
				// Only the first frame of the match stream is used. Adjoining it makes m60904,
				// z160905, m60934, z160935, m60936 and z160937 visible to the lookups below and to
				// ifmethod.
				env=env.adjoin((Frame)matchresult.getHead());
				// Calls m61546 with the m60904 value and the result of z161547 called with no
				// arguments. That result is flatmapped into an ifinternalfunction carrying labels
				// 116 and 115, this object and the adjoined env, so whichever ifmethod body runs
				// sees this clause's bindings.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61546).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161547).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).flatmap(new ifinternalfunction(116,115,this,env,globals));
			}
			else if ((matchresult=z161745(head,cframe,env,globals))!=KStream.theEmptyStream){
				// Second clause: the head must be (m60920 c d e f). It binds the same four names
				// as the tail of the first clause but does not bind m60904.
				env=env.adjoin((Frame)matchresult.getHead());
				// Builds a z160921 call with five arguments: FALSE, m60922 applied to z160923(),
				// the constant z137513, an m60924 list, and m60896 applied to m13128. The m60924
				// list holds four z160943 triples, one per bound value in binding order. Each
				// triple passes its value through MUtils.theexecuting with a one-element m60946
				// compound and then through z160945. The first element is m60944(), except
				// z160947() for the third triple. The last element is m60896 of m2582, m2582 and
				// z122407, then z160913() for the fourth triple.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z137513.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil,null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934)).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m2582.cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil))),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil,null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935)).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m2582.cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil))),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply(Compound.nil,null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936)).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407.cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil))),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil,null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937)).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160913).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil))),null,globals).cross(Compound.consFunc, Compound.nil)))),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil))))),null,globals);
			}
			else if ((matchresult=m61746(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				// Third clause, reached only when both earlier clauses return the empty stream.
				env=env.adjoin((Frame)matchresult.getHead());
				// This fallback result is Compound.nil, not FALSE.
				return Compound.nil;
			}
			
			// Reached only if even the fallback test returns KStream.theEmptyStream.
			return Globals.FALSE;
		}

		/// <summary>
		/// Ignores expr and returns the frame it was given unchanged. Its test in m61738 therefore
		/// depends only on whether PairFrame.nil is the empty stream.
		/// </summary>
		public Flowable m61746(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// A null from WfeHelper.wfeFunctorCheckExpression counts as a mismatch. On a match, the
		/// functor is dropped (cdr) and only the argument list is matched.
		/// </summary>
		public Flowable z161745(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920))!=null)
				return m61744(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}		
		/// <summary>
		/// Needs exactly four arguments. For (p q r s) it binds m60934=p, z160935=q, m60936=r,
		/// z160937=s. Three or five arguments give the empty stream and no bindings.
		/// </summary>
		public Flowable m61744(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==4){
				{
					{
						// Each position maps to a fixed name, so changing the order of these
						// blocks would change which value clause 2's output and ifmethod read
						// under each name.
						Binding b=new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934,exp.car);
						cframe= cframe.addBinding(b);
						exp = exp.cdr;
					}
					{
						Binding b=new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935,exp.car);
						cframe= cframe.addBinding(b);
						exp = exp.cdr;
					}
					{
						Binding b=new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936,exp.car);
						cframe= cframe.addBinding(b);
						exp = exp.cdr;
					}
					{
						Binding b=new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937,exp.car);
						cframe= cframe.addBinding(b);
						exp = exp.cdr;
					}
				}
				return cframe;
			};
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Recognises the first clause's outer functor, z160911, and passes its argument list to
		/// m61742.
		/// </summary>
		public Flowable z161743(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911))!=null)
				return m61742(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}		
		/// <summary>
		/// An empty argument list fails at once. Otherwise the first argument is matched by
		/// z161741, and the remaining arguments are finished later by call label 0.
		/// </summary>
		public Flowable m61742(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp==Compound.nil)){
				{
					Flowable matchresult = z161741(exp.car,cframe,env,globals);
					{
						// Passing this lets GenericInternalFunction send label 0 back to this
						// object's call.
						com_ms_directX_IDirectPlay2_createPlayer genericinternalid3 = this;
						// The state array order (rest of args, env, globals) must match the casts
						// at indices 0, 1 and 2 in call. Each frame produced by z161741 arrives
						// there as arg.
						return matchresult.flatmap(new GenericInternalFunction(genericinternalid3, 0 , new object[]{exp.cdr,env,globals} ));
					}
				}
			};
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same four-position check and bindings as m61744, but reached through call label 0. Its
		/// frame therefore already holds m60904 and z160905: (z160911 (m60908 a b) c d e f) gives
		/// m60904=a, z160905=b, m60934=c, z160935=d, m60936=e, z160937=f.
		/// </summary>
		public Flowable z161739(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==4){
				{
					Binding b=new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934,exp.car);
					cframe= cframe.addBinding(b);
					exp = exp.cdr;
				}
				{
					Binding b=new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935,exp.car);
					cframe= cframe.addBinding(b);
					exp = exp.cdr;
				}
				{
					Binding b=new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936,exp.car);
					cframe= cframe.addBinding(b);
					exp = exp.cdr;
				}
				{
					Binding b=new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937,exp.car);
					cframe= cframe.addBinding(b);
					exp = exp.cdr;
				}
				return cframe;
			};
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks for an m60908 functor on the first argument of a z160911 form and matches its
		/// arguments with m61740.
		/// </summary>
		public Flowable z161741(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908))!=null)
				return m61740(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable m61740(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two arguments, as in (m60908 a b), binding m60904=a and z160905=b. Any
			// other count gives the empty stream, so the whole first clause fails.
			if(exp.Length()==2){
				{
					Binding b=new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904,exp.car);
					cframe= cframe.addBinding(b);
					exp = exp.cdr;
				}
				{
					Binding b=new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905,exp.car);
					cframe= cframe.addBinding(b);
					exp = exp.cdr;
				}
				return cframe;
			};
			return KStream.theEmptyStream;
		}		
		/// <summary>
		/// Continuation entry point for GenericInternalFunction. The state array carries the data
		/// captured in m61742, and arg is the frame built so far.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch(label){
			case 0:
				// Label 0 finishes the first clause by matching the four remaining arguments. Any
				// other label leaves retval null.
				retval= z161739((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
			}
			return retval;
		}
		/// <summary>
		/// Branch bodies for the first clause, evaluated against the env adjoined in m61738. Both
		/// call m61544 with m60896(m37498) and an m60914 pair. That pair is z160915(operand,
		/// z137513) followed by a z160917 list over the four bound values. m60936 is wrapped in
		/// m61024, and z160937 appears inside an m61544 with m60896(z122407), also under m61024.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			switch(label){
			case 115:
				// Label 115: the z160915 operand is m60916 of the m60904 value. z160937's m60916
				// is further passed to z161545 together with z160917 applied to m5032.
				matchresult=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m37498.cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z137513.cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407.cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161545).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m5032.cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)))),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);break;
			case 116:
				// Label 116: the z160915 operand is the constant m60896(z126659), so m60904 is not
				// read. z160937's m60916 goes to m61544 directly, with no z161545 step.
				matchresult=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m37498.cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126659.cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z137513.cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407.cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)))),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);break;
			}
			// Any label other than 115 or 116 returns the initial null.
			return matchresult;
		}
	}
}
