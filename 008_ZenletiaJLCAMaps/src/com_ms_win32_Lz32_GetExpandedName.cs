/*
 * Recognises one expression shape and rewrites it into a new expression built by applying
 * functions looked up in the environment. apply binds the incoming arguments to m12756 and hands
 * the environment to MatchRules. MatchRules tries MatchCall, which chains MatchArgument, flatmap,
 * the label-0 branch of call and BindArgumentPair, so each step extends the same frame. For
 * example, (z112789 (z112777 p q) r s) yields z112773=p, m12774=q, z112833=r and m12834=s. On a
 * match, RewriteCall runs three calls for their effects and then returns the rebuilt expression;
 * otherwise MatchFallback decides between nil and FALSE.
 */
using System;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_Lz32_GetExpandedName : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_Lz32_GetExpandedName(Kablok.Runtime.evaluator.environments.Environment env):base(env){}

		/// <summary>
		/// Entry point when this closure is applied: args are matched against m12756 in the
		/// environment captured at construction (this.env), not the caller's, and the rule search
		/// runs in that extended environment.
		/// </summary>
		public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Environment env = null;
			env = Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,this.env);
			return MatchRules(env,globals);
		}
		/// <summary>
		/// Returns the rewritten form on a match, nil when only the fallback applies, and
		/// Globals.FALSE when neither applies.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchRules(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// The head of the bound value is the single expression that the rules are tried
			// against.
			Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Kablok.Runtime.evaluator.streams.Flowable check = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from an empty frame, and a result equal to theEmptyStream means no
			// match.
			if ((check = MatchCall(expr,cframe,env,globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used, so any further solutions are
				// dropped; adjoining it makes z112773, m12774, z112833 and m12834 visible to
				// RewriteCall.
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)check.getHead());
				return RewriteCall(env,globals);
			}
			else if ((check = MatchFallback(expr,Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// MatchFallback hands back the nil frame it receives, so this branch runs unless
				// that frame is theEmptyStream itself; the frame is adjoined but nil is returned
				// without using it.
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)check.getHead());
				return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression: it ignores expr, env and globals and returns cframe unchanged.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchFallback(Kablok.Runtime.parser.sexpressions.Sexp expr,Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Relies on the frame adjoined by MatchRules; the three forced calls run in order before
		/// the result is built.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RewriteCall(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions drives the call to completion, and its result is discarded; each
			// cross with consFunc and nil wraps a value into a one-element argument list.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14386).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114387).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
			// Unlike the two calls above, this one receives the matched z112773 part of the first
			// argument.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114401).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
			// Builds m12792(c, d), where c = z112763(m12764(z112765()), z114415) and d =
			// z112793(z112779(z112833), z112779(m12834)); z114415 is taken directly from xxxxx
			// rather than looked up in env, and each inner list is made by consing onto nil or
			// onto the next element.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114415.cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction)Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		/// <summary>
		/// Succeeds only for a form headed by z112789; its argument list (the cdr) must then match
		/// MatchCallArguments.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchCall(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor does not match; otherwise
			// the result is cast to Compound so that its cdr can be taken.
			if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
				return MatchCallArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires at least one argument: an empty list yields theEmptyStream at once.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first argument is matched now; flatmap then passes each frame it yields to
				// call with label 0, which matches the remaining arguments (saved with env and
				// globals in the state array) against that frame. An empty first match produces no
				// frames.
				return MatchArgument(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
			}
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the arguments after the first one, so the whole call needs exactly three
		/// arguments: for the tail (r s), z112833=r and m12834=s are added to cframe.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindArgumentPair(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Any other tail length, including an empty tail, rejects the match with
			// theEmptyStream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must itself be a form headed by z112777; anything else, including an
		/// atom, gives theEmptyStream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchArgument(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return BindArgumentParts(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The z112777 form must carry exactly two parts: for (z112777 p q), z112773=p and m12774=q
		/// are bound; a form with one part or three parts fails.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindArgumentParts(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Callback invoked by the GenericInternalFunction built in MatchCallArguments: state holds
		/// the remaining argument list, the environment and globals, and arg is the frame produced
		/// by MatchArgument.
		/// </summary>
		public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Kablok.Runtime.evaluator.streams.Flowable val__ = null;
			switch(label)
			{
				// Label 0 is the only one handled; any other label returns null.
				case 0:
					val__ = BindArgumentPair((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			return val__;
		}
	}
}
