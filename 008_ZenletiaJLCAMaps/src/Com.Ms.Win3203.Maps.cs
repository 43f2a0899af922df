/*
 * Defines three closure atoms for the Kablok runtime whose code is the same except for the
 * constant each passes on: xxxxx.m1134, m1144 or m1154. Each apply matches the call arguments
 * against pattern xxxx.m8 and then tries two clauses, in order, on the first element of that
 * binding. The first clause accepts a compound with functor xxxx.m30 and exactly two operands. It
 * binds those operands to xxxx.m26 and xxxx.z127 in a fresh frame, then runs two calls through
 * functions looked up in the environment. The second clause binds nothing and yields Compound.nil.
 * Globals.FALSE comes back only when neither clause produces a frame.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;

	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;

	/// <summary>
	/// The successful clause of this atom passes xxxxx.m1134 as the second list element given to
	/// xxxx.m16.
	/// </summary>
	public class com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmHeight : ClosureAtom
	{
		public com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmHeight(Environment env):base(env){}
	    /// <summary>
	    /// The evaluator enters here: mmpat matches args against pattern xxxx.m8 in the captured
	    /// env, and the resulting environment drives m1130.
	    /// </summary>
	    public override Flowable apply(Compound args, Flowable exp, Globals globals) 
	    {
	    	Environment p1130;
			p1130=MUtils.mmpat(xxxx.m8, args, env);
	      	return m1130(p1130, globals);
	    }
	    
		/// <summary>
		/// Clauses are tried in order, and the first one whose matcher returns something other than
		/// KStream.theEmptyStream decides the result.
		/// </summary>
		public Flowable m1130(Environment env, Globals globals)
	    {
	      Sexp v1123;
	      Flowable v1126;
// getHead takes the first element of the value bound to xxxx.m8, and both clauses see only that
// element.
v1123=env.lookupVariable(xxxx.m8).getHead();
	      Frame v1127;
	      // Each clause starts from the empty frame PairFrame.nil, so bindings from the failed
	      // first attempt cannot reach the second.
	      v1127=PairFrame.nil;
	      if((v1126=m1132(v1123, v1127, env, globals))!=KStream.theEmptyStream) {
	        // The frame is adjoined before z11133 runs, so the lookups of xxxx.m26 there see the
	        // operand bound by z11131.
	        env=env.adjoin((Frame)v1126.getHead());
	        return z11133(env, globals);
	      } else if((v1126=z11135(v1123, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
	        env=env.adjoin((Frame)v1126.getHead());
	        return Compound.nil;
	      }
	      // No clause produced a frame.
	      return Globals.FALSE;
	    }

	    /// <summary>
	    /// Fallback matcher: it ignores expr and adds no bindings.
	    /// </summary>
	    public Flowable z11135(Sexp expr, Frame cframe, Environment env, Globals globals)
	    {
	      return cframe;
	    }

	    public Flowable z11133(Environment env, Globals globals)
	    {
	      // Runs first: it applies the function bound to xxxx.z113 to a one-element list holding
	      // xxxx.z1523's value, forcing every solution and discarding the result.
	      env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z1523).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
	      // Builds the two-element list (r c) by consing onto Compound.nil with cross and
	      // Compound.consFunc. Here r is xxxx.m32 applied to the one-element list of xxxx.m26's
	      // value, and c is xxxxx.m1134. That list is applied to xxxx.m16, and the resulting
	      // stream is returned.
	      return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)xxxxx.m1134).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
	    }

	    /// <summary>
	    /// A non-null result from wfeFunctorCheckExpression against xxxx.m30 counts as a match;
	    /// only the operands (the cdr) go on to z11131.
	    /// </summary>
	    public Flowable m1132(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	      if((exp=(Compound)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m30))!=null) return z11131(((Compound)exp).cdr, cframe, env, globals);
	      else return KStream.theEmptyStream;
	    }

	    public Flowable z11131(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	      // Arity check: operands (a b) bind a to xxxx.m26 and b to xxxx.z127, while one or three
	      // operands give the empty stream.
	      if(exp.Length()==2) {
	        cframe=cframe.addBinding(new Binding(xxxx.m26, (Flowable)exp.car));
	        exp=exp.cdr;
	        cframe=cframe.addBinding(new Binding(xxxx.z127, (Flowable)exp.car));
	        exp=exp.cdr;
	        return cframe;
	      } else return KStream.theEmptyStream;
	    }
	}

	/// <summary>
	/// Same two-clause structure as the atom above; only the constant xxxxx.m1144 passed in z11143
	/// differs.
	/// </summary>
	public class com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmInternalLeading : ClosureAtom
	{
		public com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmInternalLeading(Environment env):base(env){}
	    public override Flowable apply(Compound args, Flowable exp, Globals globals) 
	    {
	    	Environment p1140;
			p1140=MUtils.mmpat(xxxx.m8, args, env);
	      	// The environment returned by mmpat replaces the captured one for the rest of the
	      	// call.
	      	return m1140(p1140, globals);
	    }
	    
		public Flowable m1140(Environment env, Globals globals)
	    {
	      Sexp v1133;
	      Flowable v1136;
v1133=env.lookupVariable(xxxx.m8).getHead();
	      Frame v1137;
	      v1137=PairFrame.nil;
	      if((v1136=m1142(v1133, v1137, env, globals))!=KStream.theEmptyStream) {
	        // Bindings from z11141 become visible to z11143 only through this adjoin.
	        env=env.adjoin((Frame)v1136.getHead());
	        return z11143(env, globals);
	      } else if((v1136=z11145(v1133, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
	        env=env.adjoin((Frame)v1136.getHead());
	        // On the fallback clause the result is always Compound.nil, whatever the argument was.
	        return Compound.nil;
	      }
	      return Globals.FALSE;
	    }

	    public Flowable z11145(Sexp expr, Frame cframe, Environment env, Globals globals)
	    {
	      return cframe;
	    }

	    public Flowable z11143(Environment env, Globals globals)
	    {
	      env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z1523).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
	      // Same call chain as the atom above, with xxxxx.m1144 as the list's second element.
	      return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)xxxxx.m1144).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
	    }

	    public Flowable m1142(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	      if((exp=(Compound)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m30))!=null) return z11141(((Compound)exp).cdr, cframe, env, globals);
	      else return KStream.theEmptyStream;
	    }

	    public Flowable z11141(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	      // Operands are read left to right, with exp advancing one cdr after each binding.
	      if(exp.Length()==2) {
	        cframe=cframe.addBinding(new Binding(xxxx.m26, (Flowable)exp.car));
	        exp=exp.cdr;
	        cframe=cframe.addBinding(new Binding(xxxx.z127, (Flowable)exp.car));
	        exp=exp.cdr;
	        return cframe;
	      } else return KStream.theEmptyStream;
	    }
	}

	/// <summary>
	/// Third copy of the pattern; its successful clause passes xxxxx.m1154 to xxxx.m16.
	/// </summary>
	public class com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmItalic : ClosureAtom
	{
		public com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmItalic(Environment env):base(env){}
	    public override Flowable apply(Compound args, Flowable exp, Globals globals) 
	    {
	    	Environment p1150;
			p1150=MUtils.mmpat(xxxx.m8, args, env);
	      	return m1150(p1150, globals);
	    }
	    
		public Flowable m1150(Environment env, Globals globals)
	    {
	      Sexp v1143;
	      Flowable v1146;
v1143=env.lookupVariable(xxxx.m8).getHead();
	      Frame v1147;
	      v1147=PairFrame.nil;
	      // The functor clause wins whenever m1152 returns a frame, even one with no effect from
	      // the fallback.
	      if((v1146=m1152(v1143, v1147, env, globals))!=KStream.theEmptyStream) {
	        env=env.adjoin((Frame)v1146.getHead());
	        return z11153(env, globals);
	      } else if((v1146=z11155(v1143, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
	        env=env.adjoin((Frame)v1146.getHead());
	        return Compound.nil;
	      }
	      return Globals.FALSE;
	    }

	    /// <summary>
	    /// Returns its cframe argument, so this clause cannot reject an expression on its own.
	    /// </summary>
	    public Flowable z11155(Sexp expr, Frame cframe, Environment env, Globals globals)
	    {
	      return cframe;
	    }

	    public Flowable z11153(Environment env, Globals globals)
	    {
	      env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z1523).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
	      // xxxxx.m1154 is the only value here that differs from the two atoms above.
	      return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)xxxxx.m1154).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
	    }

	    public Flowable m1152(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	      if((exp=(Compound)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m30))!=null) return z11151(((Compound)exp).cdr, cframe, env, globals);
	      else return KStream.theEmptyStream;
	    }

	    public Flowable z11151(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	      // Exactly two operands are required; every other count makes m1150 try the fallback
	      // clause.
	      if(exp.Length()==2) {
	        cframe=cframe.addBinding(new Binding(xxxx.m26, (Flowable)exp.car));
	        exp=exp.cdr;
	        cframe=cframe.addBinding(new Binding(xxxx.z127, (Flowable)exp.car));
	        exp=exp.cdr;
	        return cframe;
	      } else return KStream.theEmptyStream;
	    }
	}
}
