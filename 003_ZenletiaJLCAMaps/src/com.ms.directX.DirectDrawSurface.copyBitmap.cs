/*
 * Rewrites one call form into one of two result expressions by pattern matching on its first
 * argument. apply binds the incoming arguments, and EvaluateMaps tries three matchers in order:
 * the first pattern, the second pattern, then a catch-all. Each matcher returns
 * KStream.theEmptyStream on failure, or a frame of bindings that is adjoined to the environment.
 * The result expression is then built from functions looked up in that environment. The first
 * pattern chains MatchTarget and BindFirstPatternArguments through flatmap, and the callback
 * reaches the second step through call with label 0.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// ClosureAtom for com.ms.directX.DirectDrawSurface.copyBitmap.
	/// </summary>
	public class com_ms_directX_DirectDrawSurface_copyBitmap : ClosureAtom
	{
		/// <summary>
		/// Keeps the given environment as base.env, which apply later extends with the call's
		/// arguments.
		/// </summary>
		public com_ms_directX_DirectDrawSurface_copyBitmap(Environment env) : base(env)
		{
		}
	
	
		/// <summary>
		/// Entry point when the closure is invoked: binds args, then hands the resulting
		/// environment to EvaluateMaps.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{		
			Environment env = null;
			// Matches the argument list against the pattern named m33076, layered on the closure's
			// own environment, so EvaluateMaps can read the arguments back by that symbol.
			env = (Environment) MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076,args,base.env);
			return EvaluateMaps( env  , globals);
			
		}
	
		
		/// <summary>
		/// Returns the first result expression if the first pattern matches, else the second if the
		/// second pattern matches, else Compound.nil if the catch-all matches, and otherwise
		/// Globals.FALSE.
		/// </summary>
		public Flowable EvaluateMaps(Environment env, 
			Globals globals)
		{
			
			// Only the head of the bound argument list is inspected; any further arguments play no
			// part in the matching below.
			Sexp maplist = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
			Flowable matchiter = null;
			// Every matcher starts from the empty frame, so the bindings of one attempt never leak
			// into the next.
			Frame cframe = PairFrame.nil;
			// The first pattern is tried before the second because both bind the same five names.
			// Reordering them would change which expression wins when both could apply.
			if( (matchiter = MatchFirstPattern(maplist,cframe,env,globals)) != KStream.theEmptyStream)
			{
				// Only the first frame from the match stream is used; any further matches are
				// ignored.
				env = env.adjoin((Frame) matchiter.getHead());
				// Calls m33098 on a two-element list. The first element is z133099 applied to
				// m33100 of the target's first field (m33088) and the constant m36864. The second
				// is z133101 applied to five items: z133147 of m33080 of z136155 together with
				// m33100 of z133093, then m33100 of each of m33094, z133195, m33196 and z133197,
				// in that order.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m36864).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z136155).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133197).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
				
			}
			else if( (matchiter = MatchSecondPattern(maplist,cframe,env,globals)) != KStream.theEmptyStream)
			{
				// Same step as in the first branch, but the frame holds only the five names bound
				// by BindSecondPatternArguments.
				env = env.adjoin((Frame) matchiter.getHead());
				// Calls z133105 on five items: Globals.TRUE; m33106 of the zero-argument results
				// of z133107 and m33108; the constant m36864; z133109 of five m33110 results; and
				// m33080 of m7352. Each m33110 call gets z133111(), m33112 of MUtils.theexecuting
				// over the one-element list of z133113 and one bound argument, and a third item.
				// That third item is m33080 of z136155 for z133093 and z133245() for the other
				// four.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp) Globals.TRUE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m36864).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z136155).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133197)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
				
			}
			else if( (matchiter = MatchAnything(maplist,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// The catch-all frame carries no bindings, so this adjoin adds nothing the nil
				// result depends on.
				env = env.adjoin((Frame) matchiter.getHead());
				// Reached when neither pattern matched; the nil list is returned instead of a
				// rewritten expression.
				return Compound.nil;
				
			}
			else return Globals.FALSE;

		}
		/// <summary>
		/// Succeeds without inspecting expr by handing back the frame it was given, so the match
		/// stream is the frame itself.
		/// </summary>
		public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
		
		/// <summary>
		/// The expression must be a form headed by functor m33104; its argument list then goes to
		/// BindSecondPatternArguments.
		/// </summary>
		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when the functor does not match, and that null
			// is turned into the empty stream here.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
				return BindSecondPatternArguments(((Compound) exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds exactly five arguments by position. For example, arguments (a b c d e) give
		/// z133093=a, m33094=b, z133195=c, m33196=d and z133197=e.
		/// </summary>
		public Flowable BindSecondPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The exact length check makes a list of four or six arguments fail with the empty
			// stream, so the five car reads below never run past the end of the list.
			if(exp.Length() == 5)
			{
				// addBinding returns the extended frame, so each result is reassigned to cframe;
				// dropping a reassignment would lose that binding.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133197,(Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
				
			}
			else return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// The expression must be a form headed by functor z133097. Its arguments are one target
		/// form followed by the same five positional arguments as the second pattern.
		/// </summary>
		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
				return MatchFirstPatternArguments(((Compound) exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with MatchTarget, then binds the rest through a flatmap
		/// callback. Each frame the target match produces is extended by BindFirstPatternArguments.
		/// </summary>
		public Flowable MatchFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list cannot hold the target, so it fails at once.
			if(exp != Compound.nil)
			{
				// Returns the frame with m33088 and z133089 bound, or the empty stream when the
				// first argument has the wrong shape.
				Flowable matchiter = MatchTarget(exp.car,cframe,env,globals);
				com_ms_directX_DirectDrawSurface_copyBitmap fname = this;
				int poslabel = 0;
				// Captures the remaining arguments, environment and globals, so call can rebuild
				// the BindFirstPatternArguments call for each target frame. The element order must
				// match the casts in call.
				object[] wfestate = new object[] { exp.cdr, env, globals };
				// Label 0 routes each frame from matchiter to case 0 of call; the frame arrives as
				// the arg parameter.
				return matchiter.flatmap(new GenericInternalFunction(fname,poslabel,wfestate));
				
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same five positional bindings as BindSecondPatternArguments, but it extends the frame
		/// that already holds the target's two bindings.
		/// </summary>
		public Flowable BindFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Together with the target, this means the first pattern matches only forms with
			// exactly six arguments after the functor.
			if(exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133197,(Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
				
			}
			else return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// The target must be a form headed by functor m33092 with exactly two arguments.
		/// </summary>
		public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
				return BindTargetArguments(((Compound) exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the target's first field to m33088 and its second to z133089. Only m33088 is read
		/// when the first result is built.
		/// </summary>
		public Flowable BindTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any other field count yields the empty stream, which makes the flatmap in
			// MatchFirstPatternArguments produce no match.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089,(Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
				
			}
			else return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Callback invoked by GenericInternalFunction with the label and state captured in
		/// MatchFirstPatternArguments.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch(label)
			{
				case 0:
					// state holds the leftover arguments, the environment and the globals, in the
					// order packed at creation; arg is the frame from MatchTarget.
					ret = BindFirstPatternArguments((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
			}
			// Any label other than 0 returns null.
			return ret;
		}
	}
}
