/*
 * Rewrites one argument expression by trying three patterns in a fixed order and building a
 * replacement from the first that matches. apply binds the incoming arguments through
 * MUtils.mmpat, and matchAndRewrite reads the matched expression back out of that environment
 * under m60892. Each match method returns either KStream.theEmptyStream for no match or a frame of
 * bindings. That frame is adjoined to the environment so the rewrite can look the bound parts up
 * by the same keys. The first pattern is matched in two stages joined by flatmap: the receiver
 * sub-expression first, then call resumes with label 0 to bind the remaining three arguments onto
 * the receiver's frame. Its rewrite is finished by ifmethod, whose two cases carry the labels 112
 * and 111 handed to ifinternalfunction.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// A ClosureAtom whose apply is the entry point; the environment given to the constructor is
	/// the env that apply passes to MUtils.mmpat.
	/// </summary>
	public class com_ms_directX_IDirectDrawSurface_unlock : ClosureAtom
	{
		public com_ms_directX_IDirectDrawSurface_unlock( Environment env ) : base( env ) 
		{
		}
		
		/// <summary>
		/// Matches args against the m60892 pattern in the closure's environment, then hands the
		/// resulting environment to matchAndRewrite, which reads the matched value back under that
		/// same key.
		/// </summary>
		public override Flowable apply(Compound args,Flowable  exp,Globals globals )
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892,  args,  env);
			return matchAndRewrite(matchEnv, globals);
		}
		
		public Flowable matchAndRewrite(Environment env, Globals globals )
		{
			// getHead takes the first value bound to m60892, and that single value is what all
			// three patterns are tried against.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			Flowable intermen2482=null;
			// cframe2483 is never reassigned, so every pattern starts from the same empty
			// PairFrame.nil and bindings made by a failed pattern never carry into the next one.
			Frame cframe2483 = PairFrame.nil;
			// Order matters: the unlock pattern is tried first, then the alternate call, then the
			// catch-all. Moving matchAnything earlier would shadow the other two.
			if( (intermen2482 = matchUnlockCall(expr, cframe2483, env, globals)) != KStream.theEmptyStream )
			{
				// Only the head of the match stream is adjoined, so when the receiver stage yields
				// several frames, only the first one drives the rewrite.
				env = env.adjoin((Frame)intermen2482.getHead());
				// Applies m61546 to a two-item list: the receiver bound as m60904, and the result
				// of calling z161547 with no arguments. The result is flatmapped through
				// ifinternalfunction. Labels 112 and 111 are the two cases ifmethod handles, and
				// the env passed along already carries the frame just adjoined.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61546).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc,
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161547).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
					null,  globals).flatmap(new ifinternalfunction(  112,  111, this,env, globals));
			}
			// Reached only when the unlock pattern returned the empty stream.
			intermen2482 = matchAlternateCall(expr, cframe2483, env, globals);
			if(intermen2482!= KStream.theEmptyStream) {
				env = env.adjoin((Frame)intermen2482.getHead()); 
				// Builds z160921 applied to five items in order: Globals.FALSE, m60922 of
				// z160923(), the constant m26856, m60924 of three z160943 results, and m60896 of
				// m7352. Each z160943 call pairs z160947() with z160945 applied to two things:
				// theexecuting run on m60946 and one bound argument, and m60896 of a constant. The
				// pairings are m60934 with m36240, z160935 with z125449, and m60936 with z122407.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(
					((Sexp)Globals.FALSE).cross(Compound.consFunc,
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
							null, globals).cross(Compound.consFunc,
							((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m26856).cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc,
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(
												MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934)).cross(Compound.consFunc, Compound.nil),
												null, globals).cross(Compound.consFunc,
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m36240).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))),
										null, globals).cross(Compound.consFunc,
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc,
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(
													MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935)).cross(Compound.consFunc, Compound.nil),
													null, globals).cross(Compound.consFunc,
													env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z125449).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))),
											null, globals).cross(Compound.consFunc,
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc,
													env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(
														MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936)).cross(Compound.consFunc, Compound.nil),
														null, globals).cross(Compound.consFunc,
														env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))),
												null, globals).cross(Compound.consFunc, Compound.nil))),
									null, globals).cross(Compound.consFunc,
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))),
					null,  globals);
			}
			// matchAnything returns the frame it is given, so this branch succeeds whenever
			// PairFrame.nil differs from the empty stream. In that case the rewrite is
			// Compound.nil.
			intermen2482 = matchAnything(expr, cframe2483, env, globals);
			if(intermen2482!= KStream.theEmptyStream) {
				env = env.adjoin((Frame)intermen2482.getHead()); 
				return Compound.nil;
			}
			//this is for the not matching
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all pattern: it ignores the expression and reports the incoming frame, unchanged,
		/// as its match.
		/// </summary>
		public Flowable matchAnything(Sexp expr,Frame  cframe,Environment env,Globals globals ) => cframe; 
		
		/// <summary>
		/// Succeeds only when expr has the m60920 functor. A null from the functor check counts as
		/// no match. Otherwise the argument list after the functor goes to bindAlternateArgs.
		/// </summary>
		public Flowable matchAlternateCall(Sexp expr,Frame  cframe,Environment env,Globals globals )
		{
			if( (expr= WfeHelper.wfeFunctorCheckExpression(
				expr, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null) 
				return bindAlternateArgs(((Compound)expr).cdr,cframe,env, globals); 
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly three arguments and binds them in order to m60934, z160935 and m60936.
		/// The length check comes before any car access, so a short list never reaches exp.car.
		/// Example: arguments (a b c) give m60934=a, z160935=b, m60936=c, while two or four
		/// arguments give the empty stream.
		/// </summary>
		public Flowable bindAlternateArgs(Compound exp,Frame  cframe,Environment env,Globals globals )
		{
			if(exp.Length() == 3) {
				cframe = cframe.addBinding(
					new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934,(Flowable) exp.car)); 
				exp = exp.cdr; 
				cframe = cframe.addBinding(
					new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935,(Flowable) exp.car)); 
				exp = exp.cdr; 
				cframe = cframe.addBinding(
					new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936,(Flowable) exp.car)); 
				exp = exp.cdr; 
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks for the z160911 functor and passes on its arguments. The first argument must
		/// itself be a receiver form, and the rest are bound later through call.
		/// </summary>
		public Flowable matchUnlockCall(Sexp expr,Frame  cframe,Environment env,Globals globals )
		{
			if( (expr= WfeHelper.wfeFunctorCheckExpression(
				expr, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null) 
				return matchUnlockCallArgs(((Compound)expr).cdr,cframe,env, globals); 
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty argument list fails at once, since the receiver is taken from exp.car.
		/// </summary>
		public Flowable matchUnlockCallArgs(Compound exp,Frame  cframe,Environment env,Globals globals )
		{
			if( exp != Compound.nil)
			{
				// matchReceiver returns a stream, and flatmap runs the continuation once for each
				// frame it yields; an empty stream yields no frames, so the whole pattern fails.
				Flowable tempi2491 = matchReceiver(exp.car, cframe, env, globals); 
				com_ms_directX_IDirectDrawSurface_unlock tempThis2491 = this;
				int tempLabel2491 = 0;
				// The state layout must match case 0 of call: [0] the arguments after the
				// receiver, [1] env, [2] globals. Example: for (z160911 (m60908 r s) x y z), the
				// receiver frame binds m60904=r and z160905=s. call then binds x, y and z to
				// m60934, z160935 and m60936 on that same frame.
				object[] tempState2491 = new object[3] { exp.cdr, env, globals };
				return tempi2491.flatmap(new GenericInternalFunction(tempThis2491, tempLabel2491, tempState2491));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Makes the same three bindings as bindAlternateArgs, but on top of the receiver frame
		/// instead of an empty one. Any count other than three discards the receiver match for that
		/// frame.
		/// </summary>
		public Flowable bindUnlockArgs(Compound exp,Frame  cframe,Environment env,Globals globals )
		{
			if(exp.Length() == 3) {
				cframe = cframe.addBinding(
					new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934,(Flowable) exp.car)); 
				exp = exp.cdr; 
				cframe = cframe.addBinding(
					new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935,(Flowable) exp.car)); 
				exp = exp.cdr; 
				cframe = cframe.addBinding(
					new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936,(Flowable) exp.car)); 
				exp = exp.cdr; 
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a sub-expression with the m60908 functor whose argument list has exactly
		/// two elements.
		/// </summary>
		public Flowable matchReceiver(Sexp expr,Frame  cframe,Environment env,Globals globals )
		{
			if( (expr= WfeHelper.wfeFunctorCheckExpression(
				expr, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null) 
				return bindReceiver(((Compound)expr).cdr,cframe,env, globals); 
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the two arguments to m60904 and z160905 in order. m60904 is read again in
		/// matchAndRewrite and in case 111 of ifmethod, so it must stay bound by this frame.
		/// </summary>
		public Flowable bindReceiver(Compound exp,Frame  cframe,Environment env,Globals globals )
		{
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(
					new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904,(Flowable) exp.car)); 
				exp = exp.cdr; 
				cframe = cframe.addBinding(
					new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905,(Flowable) exp.car)); 
				exp = exp.cdr; 
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation entry for GenericInternalFunction: arg is a frame produced by matchReceiver
		/// and is cast to Frame. Label 0 is the only label handled; any other label returns null.
		/// </summary>
		public override Flowable call(int label ,object[] state, Sexp arg )
		{
			Flowable temp2487 = null;
			switch ( label ) 
			{ 
				case 0 : temp2487 = bindUnlockArgs( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);  break; 
			} 
			return temp2487;
		}
		
		/// <summary>
		/// Builds the final rewrite for the unlock pattern from the bindings in env, so env must
		/// include the unlock frame for the lookups of m60904, m60934, z160935 and m60936 to find
		/// their values. Chains of cross with Compound.consFunc that end in Compound.nil build each
		/// argument list.
		/// </summary>
		public override Flowable ifmethod(int label,Environment env, Globals globals )
		{
			Flowable temp2488 = null;
			switch ( label ) 
			{ 
				// Label 112 applies m60914 to two items. The first is z160915 applied to m60896 of
				// z126659 and the constant m26856. The second is z160917 applied to three m61024
				// calls: over m60916 of m60934, over m60916 of z160935, and over m61544 of m60896
				// of z122407 and m60916 of m60936.
				case 112 : temp2488 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126659).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
								((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m26856).cross(Compound.consFunc, Compound.nil)),
							null, globals).cross(Compound.consFunc,
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil),
									null, globals).cross(Compound.consFunc,
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil),
										null, globals).cross(Compound.consFunc,
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
													env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
												null, globals).cross(Compound.consFunc, Compound.nil),
											null, globals).cross(Compound.consFunc, Compound.nil))),
								null, globals).cross(Compound.consFunc, Compound.nil)),
						null,  globals);  break;
				// Label 111 differs from 112 in two places. The first item uses m60916 of the
				// bound receiver m60904 instead of m60896 of z126659. Before going to m61544,
				// m60916 of m60936 is passed through z161545 together with z160917 of m5032.
				case 111 : temp2488 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
								((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m26856).cross(Compound.consFunc, Compound.nil)),
							null, globals).cross(Compound.consFunc,
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil),
									null, globals).cross(Compound.consFunc,
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil),
										null, globals).cross(Compound.consFunc,
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
													env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161545).apply(
														env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
															env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m5032).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
														null, globals).cross(Compound.consFunc, Compound.nil)),
												null, globals).cross(Compound.consFunc, Compound.nil),
											null, globals).cross(Compound.consFunc, Compound.nil))),
								null, globals).cross(Compound.consFunc, Compound.nil)),
						null,  globals);  break;
			} 
			// Labels other than 112 and 111 leave temp2488 null, and that null is what the caller
			// receives.
			return temp2488;
		}
	}
}
