/*
 * Pattern-matching steps of a translation rule over s-expressions. Matchers check a compound's
 * functor and argument count, bind argument terms into a Frame, and return that frame as the match
 * result, or the empty stream on failure. Guard methods add a matched frame to the environment and
 * call a function looked up by name with bound values. They keep the frame only when that call
 * yields a non-FALSE value. Argument lists are matched head first, with each head's frames
 * flat-mapped into an internal function that carries the tail. A separate builder runs two calls
 * to completion, then assembles an output term from bound variables and constant atoms.
 */
namespace Zenletia.JLCA.Maps
{
	using System;

	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;

	public partial class com_ms_dxmedia_Statics_translate : ClosureAtom
{
		/// <summary>
		/// Guard for a frame binding m67124. An empty match returns empty at once; otherwise m76860
		/// is evaluated with the match frame in scope. A single non-FALSE value keeps the frame and
		/// a single FALSE drops it. A result with several values is flat-mapped through internal
		/// function 33, which receives the original frame.
		/// </summary>
		public Flowable z176863( Flowable matchresult,Environment env, Globals globals)
		{
		if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
		Flowable cResult=null;
		// The cast relies on every non-empty match result being a Frame, as the binders below
		// return.
		Environment cframe=env.adjoin((Frame)matchresult);
		 cResult= m76860(cframe, globals);
		  // The else clauses bind to the nearest if. The FALSE test belongs to the singleton
		  // branch, and the last else handles a stream with more than one value.
		  if(cResult==KStream.theEmptyStream) cResult= KStream.theEmptyStream;
		  else if(cResult.isSingletonStream())
			if(cResult != Globals.FALSE)  cResult= matchresult;
		  else cResult= KStream.theEmptyStream;
		  else cResult=cResult.flatmap(new GenericInternalFunction(this, 33, new object[]{matchresult}));
		return cResult;
	   }

		/// <summary>
		/// Applies the function bound to m66744 to a two-element list: the value of m67124 and the
		/// result of calling z167177 with no arguments. The nested cross calls with consFunc,
		/// ending in nil, build that list.
		/// </summary>
		public Flowable m76860(Environment env, Globals globals)
		{
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null, globals);
		}

		/// <summary>
		/// Binds m67124 to the given term and returns the extended frame as the match result; this
		/// step has no failure branch of its own.
		/// </summary>
		public Flowable z176861(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
		return cframe;
		}

		public Flowable z176857(Environment env, Globals globals)
		{
		// Both calls are forced to all their solutions before the result is built, so they run
		// first; their values are discarded.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc,(Flowable)Compound.nil),(Flowable)null, globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc,(Flowable)Compound.nil),(Flowable)null, globals).forceAllSolutions();
		// The result is m66766 applied to two arguments. The first starts from m66732 applied to
		// z166821(), then passes through z166731 three times, adding the constants m66822, z166823
		// and m76858 in that order. The second is m66768 applied to z166795 of m67124 and z166795
		// of z167125.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc,(Flowable)Compound.nil),
							(Flowable)null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc,(Flowable)Compound.nil)),
						(Flowable)null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc,(Flowable)Compound.nil)),
					(Flowable)null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m76858).cross(Compound.consFunc,(Flowable)Compound.nil)),
				(Flowable)null, globals).cross(Compound.consFunc,
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,(Flowable)Compound.nil),(Flowable)null, globals).cross(Compound.consFunc,
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,(Flowable)Compound.nil),(Flowable)null, globals).cross(Compound.consFunc,(Flowable)Compound.nil)),
						(Flowable)null, globals).cross(Compound.consFunc,(Flowable)Compound.nil)),
			(Flowable)null, globals);
		}

		/// <summary>
		/// Accepts only a compound whose functor passes the check against m66754, then matches its
		/// argument list; any other term gives the empty stream.
		/// </summary>
		public Flowable m76856(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
		if(null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))) return z176855(((Compound)(exp)).cdr,cframe, env, globals);
		  else	 return KStream.theEmptyStream;
		}

		public Flowable z176855( Compound exp,Frame cframe,Environment env, Globals globals)
		{
		// Each frame from matching the first argument is passed, with the remaining arguments, env
		// and globals, to internal function 32. An empty argument list fails instead of matching.
		if(exp!=Compound.nil) return z176845(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, new object[]{exp.cdr,env, globals}));
		  else return KStream.theEmptyStream;
		}

		public Flowable z176843(Compound exp,Frame cframe,Environment env, Globals globals)
		{
		// The head is bound to m67124 and filtered by the m76850 guard before internal function 31
		// continues with the tail and the same env and globals.
		if(exp!=Compound.nil) return  m76850(m76848(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 31, new object[]{exp.cdr,env, globals}));
		  else return KStream.theEmptyStream;
		}

		public Flowable m76846( Compound exp,Frame cframe,Environment env, Globals globals)
		{
		// Succeeds only on a list of exactly one element. For (a), z167125 is bound to a and then
		// checked by m76854; () or (a b) give the empty stream.
		if(exp!=Compound.nil && exp.cdr==Compound.nil) return m76854(m76852(exp.car, cframe, env, globals), env, globals);
		  else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same guard pattern as z176863, but it tests z176851 and sends results with several
		/// values to internal function 30.
		/// </summary>
		public Flowable m76854(Flowable matchresult,Environment env, Globals globals)
		{
		if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
		Flowable cResult=null;
		Environment cframe=env.adjoin((Frame)matchresult);
		 cResult= z176851(cframe, globals);
		  if(cResult==KStream.theEmptyStream) cResult= KStream.theEmptyStream;
		  else if(cResult.isSingletonStream())
			if(cResult != Globals.FALSE)  cResult= matchresult;
		  else cResult= KStream.theEmptyStream;
		  else cResult=cResult.flatmap(new GenericInternalFunction(this, 30, new object[]{matchresult}));
		return cResult;
	   }

		public Flowable z176851(Environment env, Globals globals)
		{
		// Same call shape as m76860, but the first argument is the value of z167125.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null, globals);
		}

		public Flowable m76852(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
		// Adds the z167125 binding and returns the frame for m76854 to check.
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
		return cframe;
		}

		/// <summary>
		/// Guard for the m67124 binding made by m76848. It tests z176847, and results with several
		/// values go to internal function 29 with the frame.
		/// </summary>
		public Flowable m76850( Flowable matchresult,Environment env, Globals globals)
		{
		if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
		Flowable cResult=null;
		Environment cframe=env.adjoin((Frame)matchresult);
		 cResult= z176847(cframe, globals);
		  if(cResult==KStream.theEmptyStream) cResult= KStream.theEmptyStream;
		  else if(cResult.isSingletonStream())
			if(cResult != Globals.FALSE)  cResult= matchresult;
		  else cResult= KStream.theEmptyStream;
		  else cResult=cResult.flatmap(new GenericInternalFunction(this, 29, new object[]{matchresult}));
		return cResult;
	   }

		public Flowable z176847(Environment env, Globals globals)
		{
		// Evaluates the same expression as m76860, here serving the m76850 guard.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null, globals);
		}

		public Flowable m76848(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
		// Binds m67124 to the list head passed in by z176843.
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
		return cframe;
		}

		public Flowable z176845(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
		// Checks the functor against m66778 and hands the argument list to m76844; any other term
		// fails.
		if(null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))) return m76844(((Compound)(exp)).cdr,cframe, env, globals);
		  else return KStream.theEmptyStream;
		}

		public Flowable m76844(Compound exp,Frame cframe,Environment env, Globals globals)
		{
		// Exactly two arguments are required. For (x y), z166775 is bound to x and z166751 to y in
		// one frame; any other length yields the empty stream.
		if(exp.Length()==2)
		{
	  	cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
	  	exp=(Compound)exp.cdr;
	  	cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
	  	exp=(Compound)exp.cdr;
	  	return cframe;
	  	} else return KStream.theEmptyStream;
	}

	public Flowable m76842(Sexp exp,Frame cframe,Environment env, Globals globals)
  {
  // Checks the functor against z166783 and passes only its argument list to z176841; a term that
  // fails the check gives the empty stream.
  if(null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))) return z176841(((Compound)(exp)).cdr,cframe, env, globals);
      else return KStream.theEmptyStream;
}
}
}
