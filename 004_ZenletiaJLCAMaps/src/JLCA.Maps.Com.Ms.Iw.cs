/*
 * Three closure atoms each turn a call into a result by trying pattern rules on its argument.
 * apply matches the incoming arguments against xxxx.m42340 using the environment the closure was
 * built with, and Evaluate hands the head of that binding to MatchFirstRule and then
 * MatchFallbackRule, each starting from PairFrame.nil. A frame from the first rule is adjoined to
 * the environment, and the result is built from functions looked up there. The two suffixed
 * classes accept a two-argument form headed by xxxx.m42356 and differ only in one constant passed
 * to their final call.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    /// <summary>
    /// Has no real first-rule pattern: MatchFirstRule hands back the frame it was given, so
    /// Evaluate takes the first branch whenever PairFrame.nil is not KStream.theEmptyStream,
    /// whatever the argument looks like.
    /// </summary>
    public class com_ms_wfc_data_rds_ADCExecuteOptionEnum:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public com_ms_wfc_data_rds_ADCExecuteOptionEnum(Environment env):base(env){}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Globals globals) {
			Environment newenv=null;
			// mmpat matches args against xxxx.m42340 using this.env, the environment given to the
			// constructor; the environment it returns is the only one Evaluate sees.
			newenv=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42340,args,this.env);
			return this.Evaluate(newenv,globals);
		}
		public Flowable Evaluate(Environment env,Globals globals) {
			// Only the head of the value bound to xxxx.m42340 is passed to the matchers.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp toeval = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42340).getHead();
			Flowable resbinds = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each matcher signals failure by returning KStream.theEmptyStream; any other result
			// is treated as a stream whose head is the frame of bindings.
			if ((resbinds=this.MatchFirstRule(toeval,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Adjoining brings the matched bindings into scope for the lookups that follow.
				env=env.adjoin((Frame)resbinds.getHead());
				// Calls the function bound to xxxx.m42344 with a one-element argument list holding
				// the constant xxxxx.z142345; nothing from the matched input is passed.
				return ( env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42344) ).apply((((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxxx.z142345)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else if ((resbinds=this.MatchFallbackRule(toeval,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Reached only when the first matcher yields KStream.theEmptyStream;
				// MatchFallbackRule hands back PairFrame.nil unchanged, so the result is
				// Compound.nil unless that frame equals KStream.theEmptyStream, in which case
				// Globals.FALSE is returned.
				env=env.adjoin((Frame)resbinds.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Binds nothing and never inspects expr; the frame it returns is the one it was given.
		/// </summary>
		public Flowable MatchFallbackRule(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
		public Flowable MatchFirstRule(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
	}
	/// <summary>
	/// Accepts the form headed by xxxx.m42356 with exactly two arguments. On a match,
	/// ApplyFirstRule makes two calls for their effect and returns a composed call that passes
	/// xxxxx.m42364, the only point where it differs from adcExecSync below.
	/// </summary>
	public class com_ms_wfc_data_rds_ADCExecuteOptionEnum_adcExecAsync:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public com_ms_wfc_data_rds_ADCExecuteOptionEnum_adcExecAsync(Environment env):base(env){}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Globals globals) {
			Environment newenv=null;
			newenv=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42340,args,this.env);
			return this.Evaluate(newenv,globals);
		}
		public Flowable Evaluate(Environment env,Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp toeval = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42340).getHead();
			Flowable resbinds = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The rule starts from cframe, which is still PairFrame.nil at this point.
			if ((resbinds=this.MatchFirstRule(toeval,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env=env.adjoin((Frame)resbinds.getHead());
				return this.ApplyFirstRule(env,globals);
			}
			else if ((resbinds=this.MatchFallbackRule(toeval,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env=env.adjoin((Frame)resbinds.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable MatchFallbackRule(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
		/// <summary>
		/// The first two calls are made, and their results forced and discarded, before the
		/// returned expression is evaluated.
		/// </summary>
		public Flowable ApplyFirstRule(Environment env,Globals globals) {
			    // Calls the function bound to xxxx.m42358 with the first matched argument
			    // (xxxx.m42352) as its only argument; forceAllSolutions is called on the result,
			    // which is then dropped.
			    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42358).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42352).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			    // Calls xxxx.z142359 with no arguments, again forcing and dropping the result.
			    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.z142359).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).forceAllSolutions();
			    // Evaluated innermost first: inner = m42344(z130621); mid = m42362(inner,
			    // z142363); outer = m42362(mid, m42364); the result is m42360(z142361(), outer).
			    // Each argument list is built with cross and Compound.consFunc and ends in
			    // Compound.nil.
			    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42360).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.z142361).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42362).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42362).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42344).apply((((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxxx.z130621)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxxx.z142363).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxxx.m42364).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		public Flowable MatchFirstRule(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// A null result from wfeFunctorCheckExpression against xxxx.m42356 means no match and
			// yields KStream.theEmptyStream; otherwise the result is cast to Compound and its cdr,
			// the part after the functor, is bound.
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42356)) != null)
				return this.BindArguments(((Compound)exp).cdr,cframe,env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Environment env,Globals globals) {
			// Only exactly two arguments match. For example, (x y) binds m42352 to x and z142353
			// to y, while one or three arguments give KStream.theEmptyStream, so Evaluate falls
			// through to the fallback rule.
			if (exp.Length()==2) {
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42352,exp.car));
				// Moves to the second argument before binding it.
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.z142353,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same matching and binding as adcExecAsync; ApplyFirstRule passes xxxxx.m42374 where that
	/// class passes xxxxx.m42364.
	/// </summary>
	public class com_ms_wfc_data_rds_ADCExecuteOptionEnum_adcExecSync:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public com_ms_wfc_data_rds_ADCExecuteOptionEnum_adcExecSync(Environment env):base(env){}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Globals globals) {
			Environment newenv=null;
			newenv=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42340,args,this.env);
			return this.Evaluate(newenv,globals);
		}
		public Flowable Evaluate(Environment env,Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp toeval = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42340).getHead();
			Flowable resbinds = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Starts from PairFrame.nil held in cframe; a successful match adds the two argument
			// bindings to it.
			if ((resbinds=this.MatchFirstRule(toeval,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env=env.adjoin((Frame)resbinds.getHead());
				return this.ApplyFirstRule(env,globals);
			}
			else if ((resbinds=this.MatchFallbackRule(toeval,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env=env.adjoin((Frame)resbinds.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable MatchFallbackRule(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
		public Flowable ApplyFirstRule(Environment env,Globals globals) {
			    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42358).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42352).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.z142359).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).forceAllSolutions();
			    // Same composition as in adcExecAsync, except that the outer m42362 call is paired
			    // with xxxxx.m42374: m42360(z142361(), m42362(m42362(m42344(z130621), z142363),
			    // m42374)).
			    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42360).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.z142361).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42362).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42362).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42344).apply((((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxxx.z130621)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxxx.z142363).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxxx.m42374).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		public Flowable MatchFirstRule(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42356)) != null)
				return this.BindArguments(((Compound)exp).cdr,cframe,env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Frame cframe,Environment env,Globals globals) {
			// Any argument count other than two is a failed match and falls through to the
			// fallback rule in Evaluate.
			if (exp.Length()==2) {
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.m42352,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_set00_nmtq.xxxx.z142353,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
