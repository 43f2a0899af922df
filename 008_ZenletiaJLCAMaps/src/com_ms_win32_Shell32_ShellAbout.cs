/*
 * Evaluates a callable runtime closure that takes the first value of its argument list and
 * pattern-matches it as an m232 term whose arguments are one two-element m30 term followed by
 * exactly four more values. On a match, the six parts are bound in one frame that is joined to the
 * environment. z14817 then passes several variables through z113 and m4234 for their effects and
 * returns the z1235 call built from the bound values. If the match fails, z14819 is tried, which
 * yields Compound.nil, and only if that also comes back empty is Globals.FALSE returned. The match
 * chain m4816 → z14815 → m4814 → (flatmap via call label 0) → m4812 builds the frame step by step.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
    

	/// <summary>
	/// Instances keep the environment passed to the constructor as the base closure's env, and
	/// apply matches incoming arguments against it.
	/// </summary>
	public class com_ms_win32_Shell32_ShellAbout : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_Shell32_ShellAbout(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds the raw argument list to pattern m8 in the captured environment, then runs the
		/// body in the resulting environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment envar=null;
			// The environment returned here is the only one z14811 sees, so m8 must be bound by
			// this match for the lookup there to succeed.
			envar=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8)),args,env);
			return this.z14811(envar,globals);
		}
		/// <summary>
		/// Body of the closure: tries the structured match first, then the fallback, and returns
		/// the first branch whose frame stream is not theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14811(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to m8 is matched, so extra arguments after the
			// first are not examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp v=(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp1=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr2=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: v = (m232 (m30 a b) w x y z) yields a frame with m26=a, z127=b, m2118=w,
			// z12119=x, m2120=y and z13511=z, which is adjoined before z14817 runs.
			if ((((tmp1=this.m4816(v,fr2,env,globals)))!=((Zenletia.Kablok.Runtime.evaluator.streams.KStream)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				env=env.adjoin(((tmp1.getHead()) as Zenletia.Kablok.Runtime.evaluator.environments.Frame));
				return this.z14817(env,globals);
			}
			else if ((((tmp1=this.z14819(v,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)))!=((Zenletia.Kablok.Runtime.evaluator.streams.KStream)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Fallback branch: z14819 returns the empty PairFrame it is given, and when that
				// differs from theEmptyStream the result is Compound.nil instead of FALSE.
				env=env.adjoin(((tmp1.getHead()) as Zenletia.Kablok.Runtime.evaluator.environments.Frame));
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Matches anything: it ignores the expression and hands back the incoming frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14819(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Expects env to hold the six bindings made by m4812 and z14813, because every lookup
		/// below reads them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14817(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			InternalFunction cons=((InternalFunction)(Compound.consFunc));
			Flowable nil=((Flowable)(Compound.nil));

			// Each x.cross(cons, nil) builds the one-element list (x), so z113 is called with one
			// variable value. forceAllSolutions drives the stream to completion, and the results
			// are discarded, so these calls matter only for their effects, in the order shown.
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.z14643).cross(cons,nil),((Flowable)null),globals).forceAllSolutions();
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.m4644).cross(cons,nil),((Flowable)null),globals).forceAllSolutions();
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.z14645).cross(cons,nil),((Flowable)null),globals).forceAllSolutions();
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.m2524).cross(cons,nil),((Flowable)null),globals).forceAllSolutions();
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.m4646).cross(cons,nil),((Flowable)null),globals).forceAllSolutions();
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.z14647).cross(cons,nil),((Flowable)null),globals).forceAllSolutions();
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.m4648).cross(cons,nil),((Flowable)null),globals).forceAllSolutions();
			// m4234 receives the first element of the inner m30 term (m26).
			env.lookupVariable(Symbols.m4234).apply(env.lookupVariable(Symbols.m26).cross(cons,nil),((Flowable)null),globals).forceAllSolutions();

			// z117 is applied to the one-element list of m18's result. That result is consed onto
			// the constant m4818, and the pair is wrapped in a list for m16.
			Flowable head=env.lookupVariable(Symbols.m16).apply(
				env.lookupVariable(Symbols.z117).apply(
					env.lookupVariable(Symbols.m18).apply(((Compound)(Compound.nil)),((Flowable)null),globals).cross(cons,nil),
					((Flowable)null),globals)
				.cross(cons,((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4818)).cross(cons,nil)),
				((Flowable)null),globals);

			// Builds the list (m32(m2118) m32(z12119) m32(m2120) m32(z13511)), keeping the order
			// of the four trailing arguments.
			Flowable arguments=env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.m2118).cross(cons,nil),((Flowable)null),globals).cross(cons,
				env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.z12119).cross(cons,nil),((Flowable)null),globals).cross(cons,
					env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.m2120).cross(cons,nil),((Flowable)null),globals).cross(cons,
						env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.z13511).cross(cons,nil),((Flowable)null),globals).cross(cons,nil))));

			// The final value is z1235 applied to the two-element list (head, m236(arguments)).
			return env.lookupVariable(Symbols.z1235).apply(
				head.cross(cons,env.lookupVariable(Symbols.m236).apply(arguments,((Flowable)null),globals).cross(cons,nil)),
				((Flowable)null),globals);
		}
		/// <summary>
		/// First match step: checks that the expression has functor m232, otherwise it returns
		/// theEmptyStream so z14811 moves to its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4816(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp3;
			exp=tmp3=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)));
			if (tmp3!=null)
			{
				// The cdr drops the functor, leaving only the argument list for z14815.
				return this.z14815(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(tmp3)).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Splits the argument list: the first element must match m4814, and the rest is matched by
		/// m4812 for each frame m4814 produces. An empty argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14815(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp)!=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp4=this.m4814(exp.car,cframe,env,globals);
				 // Label 0 and the state slot order (rest, env, globals) must agree with case 0 in
				 // call, which reads them back by index.
				 com_ms_win32_Shell32_ShellAbout tmp5=this;int tmp6=0;object[] tmp7=new object[3];
				tmp7[0]=exp.cdr;
				tmp7[1]=env;
				tmp7[2]=globals;
				// flatmap passes each frame from m4814 as the arg of call, so the bindings from
				// the first argument carry into m4812.
				return tmp4.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)tmp5),tmp6,tmp7))));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly four remaining arguments and binds them in order to m2118, z12119,
		/// m2120 and z13511. With three or five, it returns theEmptyStream and the whole match
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4812(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length()==4)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13511,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks that the first argument is an m30 term and hands its arguments to z14813.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4814(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp8;
			exp=tmp8=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)));
			if (tmp8!=null)
			{
				return this.z14813(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(tmp8)).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The m30 term must have exactly two arguments, bound in order to m26 and z127. Example:
		/// (m30 a) has length 1, so the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14813(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length()==2)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumes delayed work queued with GenericInternalFunction. Any label other than 0 leaves
		/// result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch (label)
			{
				case 0:
				
					{
						// arg is the frame produced by m4814, and state holds the remaining
						// arguments, env and globals stored in z14815.
						result=this.m4812(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					}

				break;
			}
			return result;
		}
	}
}
