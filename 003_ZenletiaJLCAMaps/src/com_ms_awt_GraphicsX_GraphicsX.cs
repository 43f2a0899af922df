/*
 * Matches a call's arguments against a pattern, takes one expression from the match and tries
 * seven branches on it in a fixed order, stopping at the first branch that does not return
 * theEmptyStream. Every branch but the last starts with the same functor check against m4934. The
 * first branch wants exactly three arguments and binds them by position. The next five want
 * exactly two, bind the second to m4998 and keep the frame only if z15139 gives a result other
 * than FALSE, each comparing against a different value. The last branch accepts anything with an
 * empty frame, and FALSE comes back only when that branch too yields theEmptyStream.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	
	/// <summary>
	/// A closure atom whose apply is the entry point; every other method is one link in a branch
	/// chain: functor check, argument-count match that builds a frame, then a test that keeps or
	/// drops the frame. No fields are declared here, so the helpers share nothing but what they are
	/// passed and the env held by the base class.
	/// </summary>
	public class com_ms_awt_GraphicsX_GraphicsX:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Passes env straight to the base; apply reads env from the base class, so this is the
		/// environment the argument pattern is matched in.
		/// </summary>
		public com_ms_awt_GraphicsX_GraphicsX(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// The exp parameter is never read; only args is matched, and the environment the match
		/// produces is handed to m8156 along with globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv=null;
			// mmpat is given the same name m4916 that m8156 later looks up, which is how the
			// matched argument reaches the branches.
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4916,args,env);
			return m8156(matchEnv,globals);
		}
		/// <summary>
		/// Tries each branch matcher on the same expression, stops at the first result that is not
		/// theEmptyStream, adjoins the head of that result as a frame and builds the return value
		/// from the extended environment. Order matters: the three-argument form is tried first,
		/// then five two-argument forms, then m8192 as a catch-all, so reordering changes which
		/// branch wins when more than one would accept the expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8156(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first element of the value bound to m4916, so only that element is
			// examined by the branches.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4916).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
			// The matchers only reassign their own cframe parameter, so this local keeps its
			// starting value for every branch that receives it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			/* try to evaluate th expression */if((System.Object) (res = m8158(exp,cframe,env,globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// res here is the frame z18157 built, holding m4928, z15119 and m5120; its head is
				// cast to Frame and adjoined so those names are visible to the lookup below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
				// None of the frames built in this class bind m4946, so the value returned is
				// whatever env already holds for that name; the first four branches all return it
				// this same way.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4946);
			}
			else if((System.Object) (res = z18165(exp,cframe,env,globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Reached only when the three-argument form failed; res came through z18163, so it
				// holds frames whose test against z18159 did not give FALSE.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4946);
			}
			else if((System.Object) (res = z18171(exp,cframe,env,globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Here the test in m8166 compared the m4998 value against m7038 applied to m2896.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4946);
			}
			else if((System.Object) (res = z18177(exp,cframe,env,globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Here the test in m8172 compared against m5140 applied to an empty argument list,
				// not against a constant passed to m7038.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4946);
			}
			else if((System.Object) (res = m8184(exp,cframe,env,globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The m8184 chain tests against m8178; unlike the branches above, this one
				// computes a new value instead of returning m4946.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
				// m5158 is applied to the m4998 value, joined by cross with consFunc onto nil as
				// every argument list in this class is; apply's second argument is null.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else if((System.Object) (res = z18191(exp,cframe,env,globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Same return expression as the branch above; only the tested value, z18185 in
				// m8186, differs.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else if((System.Object) (res = m8192(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// m8192 returns the PairFrame.nil it was given, so this branch accepts whatever
				// expression reached it and returns Compound.nil; FALSE is returned only if this
				// result too is theEmptyStream.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher: ignores expr, env and globals and returns the given frame with no
		/// bindings added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8192(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Branch tested against z18185; the functor must match before m8190 sees the argument
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18191(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression is cast to Compound and its cdr,
			// the list after the functor, is what gets matched; null means the functor differs and
			// the branch yields theEmptyStream.
			if((System.Object) (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4934))!=null)return m8190(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches an argument list of exactly two elements: the first is bound to m4928 and the
		/// second goes to z18187 to be bound to m4998. For (a b) the frame gets m4928=a and
		/// m4998=b; an empty list, (a) or (a b c) gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8190(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list fails here before exp.car is read.
			if((System.Object) exp!=(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// exp now holds the tail; requiring it to be non-nil with a nil cdr means exactly one
			// element remains, and its car becomes the m4998 value.
			if((System.Object) exp!=(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&(System.Object) exp.cdr==(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return z18189(z18187(exp.car,cframe,env,globals),env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Keeps or drops the frame from z18187 by running m8186 in env extended with that frame,
		/// so m4928 and m4998 are visible to the test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18189(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A failed match returns at once, so m8186 is not run for it.
			if((System.Object) matchresult==(System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
				
				/* execute the continuation while lazily AND-ing the result */result=m8186(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// Three outcomes: an empty test result fails; a single result keeps the frame
				// unless it is FALSE; a longer stream is flatmapped with label 4, which call's
				// case 4 turns into the frame for each non-FALSE element and theEmptyStream for
				// each FALSE one.
				if((System.Object) result==(System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(result.isSingletonStream())if((System.Object) result!=(System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=matchresult;
				else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else result=result.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 4, new object[]{matchresult}));
				return result;
			}
		}
		/// <summary>
		/// Calls z15139 with two arguments: the m4998 value, then m7038 applied to the constant
		/// z18185, each argument list built by cross with consFunc onto nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8186(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m7038).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z18185).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the second argument to m4998 and returns the extended frame; no test is done here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18187(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998,exp));
			return cframe;
		}
		/// <summary>
		/// Branch tested against m8178; same shape as the other two-argument branches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8184(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same functor check as every branch; null sends back theEmptyStream so m8156 moves on
			// to the next branch.
			if((System.Object) (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4934))!=null)return z18183(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly-two-argument match for the m8178 branch: first element to m4928, second to m4998
		/// through m8180; any other length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18183(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((System.Object) exp!=(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The non-nil test with a nil cdr accepts exactly one remaining element, the second
			// argument overall.
			if((System.Object) exp!=(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&(System.Object) exp.cdr==(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return m8182(m8180(exp.car,cframe,env,globals),env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter for the m8178 branch: z18179 is evaluated in env extended with the match frame
		/// and its result decides whether the frame survives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8182(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((System.Object) matchresult==(System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
				
				/* execute the continuation while lazily AND-ing the result */result=z18179(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// Same three outcomes as the other filters; a multi-element result is flatmapped
				// with label 3, handled by case 3 in call.
				if((System.Object) result==(System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(result.isSingletonStream())if((System.Object) result!=(System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=matchresult;
				else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else result=result.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 3, new object[]{matchresult}));
				return result;
			}
		}
		/// <summary>
		/// Calls z15139 on the m4998 value and m7038 applied to m8178.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18179(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m7038).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.m8178).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m4998 to the second argument for the m8178 branch and returns the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8180(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998,exp));
			return cframe;
		}
		/// <summary>
		/// Branch whose test uses m5140 instead of a constant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18177(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null functor check passes the argument list, the cdr, on to m8176.
			if((System.Object) (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4934))!=null)return m8176(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly-two-argument match: (a b) yields m4928=a and, via z18173, m4998=b; other lengths
		/// give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8176(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((System.Object) exp!=(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Reached only after one element has been consumed; the remaining list must hold
			// exactly one more.
			if((System.Object) exp!=(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&(System.Object) exp.cdr==(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return z18175(z18173(exp.car,cframe,env,globals),env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter for the m5140 branch; the frame is kept only when m8172 does not yield FALSE or
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18175(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((System.Object) matchresult==(System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
				
				/* execute the continuation while lazily AND-ing the result */result=m8172(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// A multi-element result is flatmapped with label 2, so case 2 in call decides
				// each element.
				if((System.Object) result==(System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(result.isSingletonStream())if((System.Object) result!=(System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=matchresult;
				else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else result=result.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 2, new object[]{matchresult}));
				return result;
			}
		}
		/// <summary>
		/// Unlike its sibling tests, the second argument to z15139 is m5140 applied to an empty
		/// list, so that value is recomputed on each call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8172(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5140).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m4998 to the second argument for the m5140 branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18173(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998,exp));
			return cframe;
		}
		/// <summary>
		/// Branch tested against m2896.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18171(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Null from the functor check ends this branch with theEmptyStream.
			if((System.Object) (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4934))!=null)return m8170(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly-two-argument match for the m2896 branch, binding m4928 then m4998 through
		/// z18167.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8170(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((System.Object) exp!=(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// One remaining element required; a longer or empty tail fails.
			if((System.Object) exp!=(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&(System.Object) exp.cdr==(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return z18169(z18167(exp.car,cframe,env,globals),env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter for the m2896 branch; the continuation runs in env with the match frame adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18169(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((System.Object) matchresult==(System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
				
				/* execute the continuation while lazily AND-ing the result */result=m8166(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// A multi-element result is flatmapped with label 1, handled by case 1 in call.
				if((System.Object) result==(System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(result.isSingletonStream())if((System.Object) result!=(System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=matchresult;
				else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else result=result.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 1, new object[]{matchresult}));
				return result;
			}
		}
		/// <summary>
		/// Calls z15139 on the m4998 value and m7038 applied to m2896.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8166(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m7038).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.m2896).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m4998 to the second argument for the m2896 branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18167(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998,exp));
			return cframe;
		}
		/// <summary>
		/// Second branch m8156 tries, tested against z18159.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18165(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A matching functor passes the argument list on to m8164; otherwise theEmptyStream.
			if((System.Object) (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4934))!=null)return m8164(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly-two-argument match for the z18159 branch: m4928 gets the first element, z18161
		/// binds m4998 to the second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8164(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((System.Object) exp!=(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Only a tail with one element passes; its car is the value bound to m4998.
			if((System.Object) exp!=(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&(System.Object) exp.cdr==(System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return z18163(z18161(exp.car,cframe,env,globals),env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter for the z18159 branch; the match frame is adjoined before m8160 runs so the test
		/// can read m4998.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18163(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((System.Object) matchresult==(System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
				
				/* execute the continuation while lazily AND-ing the result */result=m8160(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// A multi-element result is flatmapped with label 0, handled by case 0 in call.
				if((System.Object) result==(System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(result.isSingletonStream())if((System.Object) result!=(System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=matchresult;
				else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else result=result.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 0, new object[]{matchresult}));
				return result;
			}
		}
		/// <summary>
		/// Calls z15139 on the m4998 value and m7038 applied to z18159.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8160(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m7038).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z18159).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m4998 to the second argument for the z18159 branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18161(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998,exp));
			return cframe;
		}
		/// <summary>
		/// First branch m8156 tries; it is the only one that takes three arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  m8158(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// After the functor check the argument list, the cdr, goes to z18157.
			if((System.Object) (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4934))!=null)return z18157(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds three arguments by position with no further test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  z18157(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length()==3 is checked before any car is read, so all three reads below have an
			// element. For (a b c) the frame holds m4928=a, z15119=b and m5120=c; two or four
			// arguments give theEmptyStream.
			if(exp.Length()==3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15119,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5120,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// No test follows, so any three-argument form with the m4934 functor is accepted
				// here and m8156 tries no later branch for it.
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for the flatmap calls in the five filter methods; label is the number each
		/// filter passes to GenericInternalFunction, and state[0] is the match frame it captured.
		/// All five cases act alike: a non-FALSE arg yields that frame and FALSE yields
		/// theEmptyStream, so each element of a test's result stream keeps or drops one copy of the
		/// frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
			// A label outside 0 to 4 matches no case, so res stays null and null is returned.
			switch(label)
			{
				
				case  0: 
					if((System.Object) arg!=(System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)res=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				case  1: 
					if((System.Object) arg!=(System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)res=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				case  2: 
					if((System.Object) arg!=(System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)res=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				case  3: 
					if((System.Object) arg!=(System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)res=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				case  4: 
					if((System.Object) arg!=(System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)res=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
			return res;
		}
	}
}
