/*
 * Implements a callable closure that matches its argument expression against three shapes in a
 * fixed order and builds a result for the first shape that matches. apply binds the incoming
 * arguments with a pattern. m63916 then reads the bound expression and tries the matchers z163921,
 * m63924 and z163927 in turn. Each matcher returns either a frame of name bindings or the empty
 * stream. On success the frame is adjoined to the environment, so the bound names can be looked up
 * while the result is built. The first shape is matched in two steps joined by flatmap, with call
 * as the point where the match resumes on the remaining items.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using RItem = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using RExp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Declares no fields of its own; all state lives in the environment given to the constructor
	/// and in the frames built during matching.
	/// </summary>
	public class com_ms_directX_IFrameMoveCallback_callbackFrameMove:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment goes to ClosureAtom; the env that apply passes to mmpat is this
		/// inherited member, since apply has no parameter of that name.
		/// </summary>
		public com_ms_directX_IFrameMoveCallback_callbackFrameMove(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
		/// <summary>
		/// Entry point when the closure is applied; exp is never read, and only args and the
		/// captured environment decide the outcome.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env1=null;
			{
				// The environment returned by mmpat, not the captured one, is what m63916 searches
				// for m60892 and for every function it calls.
				env1=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892,args,env);
			}
			return m63916(env1,globals);
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m63916(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the first element of the value bound to m60892 is matched; any further elements
			// are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr1=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameTail1=null;
			// frame1 is never reassigned here, so the first two alternatives start from the same
			// empty frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First shape: an expression headed by z160911 whose first item is itself headed by
			// m60908 with two items, followed by exactly three more items, e.g. (z160911 (m60908 p
			// q) a b c).
			if((frameTail1=z163921(expr1,frame1,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// getHead takes the first frame of the match result; adjoining it makes m60904,
				// z160905, m60934, z160935 and m60936 visible to the lookups below.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameTail1.getHead());
				// Each x.cross(RExp.consFunc, rest) conses x onto rest, so every argument list
				// ends in RExp.nil. This builds a call to m60914 with two arguments. The first is
				// z160915 applied to m60916 of the bound m60904 and the constant m63922. The
				// second is z160917 applied to three items: m60912 of (m60896 of constant m27242,
				// m60916 of m60934), then m60916 of z160935, then m60916 of m60936.
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(RExp.consFunc,RExp.nil),null,globals).cross(RExp.consFunc,((RItem)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m63922).cross(RExp.consFunc,RExp.nil)),null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((RItem)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m27242).cross(RExp.consFunc,RExp.nil),null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross(RExp.consFunc,RExp.nil),null,globals).cross(RExp.consFunc,RExp.nil)),null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross(RExp.consFunc,RExp.nil),null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936).cross(RExp.consFunc,RExp.nil),null,globals).cross(RExp.consFunc,RExp.nil))),null,globals).cross(RExp.consFunc,RExp.nil)),null,globals));
			}
			else if((frameTail1=m63924(expr1,frame1,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// Second shape: the frame from m63924 binds m60934, z160935 and m60936 for the
				// lookups below.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameTail1.getHead());
				// Builds a call to z160921 with four arguments: FALSE, m60922 of the no-argument
				// results of z160923, z163925 and m63926, the constant m63922, and m60924 of four
				// items. The first three items are z160943 calls, one per bound value m60934,
				// z160935 and m60936 in that order. Each of these gets m60944(), then z160945 of
				// MUtils.theexecuting on a one-element list of m60946 and that value, then a third
				// item: m60896 of m27242, m60896 of m4976, or m62788() respectively. The fourth
				// item is m60896 of constant m7352.
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(((RItem)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(RExp.nil,null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z163925).apply(RExp.nil,null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m63926).apply(RExp.nil,null,globals).cross(RExp.consFunc,RExp.nil))),null,globals).cross(RExp.consFunc,((RItem)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m63922).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(RExp.nil,null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new RExp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,RExp.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934)).cross(RExp.consFunc,RExp.nil),null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((RItem)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m27242).cross(RExp.consFunc,RExp.nil),null,globals).cross(RExp.consFunc,RExp.nil))),null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(RExp.nil,null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new RExp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,RExp.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935)).cross(RExp.consFunc,RExp.nil),null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((RItem)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m4976).cross(RExp.consFunc,RExp.nil),null,globals).cross(RExp.consFunc,RExp.nil))),null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(RExp.nil,null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new RExp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,RExp.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936)).cross(RExp.consFunc,RExp.nil),null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m62788).apply(RExp.nil,null,globals).cross(RExp.consFunc,RExp.nil))),null,globals).cross(RExp.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((RItem)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352).cross(RExp.consFunc,RExp.nil),null,globals).cross(RExp.consFunc,RExp.nil)))),null,globals).cross(RExp.consFunc,RExp.nil)))),null,globals));
			}
			else if((frameTail1=z163927(expr1,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// Third alternative: z163927 returns the starting frame unchanged without looking
				// at expr, so no names are bound and the method returns the empty list RExp.nil;
				// the final else returns FALSE.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameTail1.getHead());
				return RExp.nil;
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Ignores expr, env and globals and returns cframe itself as its match result.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z163927(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr1,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe1;
		}
		/// <summary>
		/// Matcher for the second shape. It checks that expr is headed by the functor m60920 and
		/// passes the items after it to z163923; otherwise it returns the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m63924(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A null from wfeFunctorCheckExpression means the head did not match; a non-null
			// result is cast to RExp so that cdr drops the functor.
			if((expr=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(expr,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920))!=null){
				return z163923(((RExp)expr).cdr,cframe,env,globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly three items and binds them in order; for (a b c) this gives m60934=a,
		/// z160935=b, m60936=c. Any other length fails with the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z163923(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(expr.Length()==3){
				// addBinding's result is reassigned each time, so the returned frame carries all
				// three bindings plus whatever cframe already held.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934,expr.car));
				expr=expr.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935,expr.car));
				expr=expr.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936,expr.car));
				expr=expr.cdr;
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matcher for the first shape: checks the functor z160911 and hands the items after it to
		/// m63920.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z163921(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((expr=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(expr,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911))!=null){
				return m63920(((RExp)expr).cdr,cframe,env,globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first item against the m60908 sub-pattern, then continues on the remaining
		/// items for each frame that produces. An empty item list fails at once with the empty
		/// stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m63920(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(!(expr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				// The first item must be an m60908 expression with exactly two items; its bindings
				// form the frame each continuation starts from.
				Flowable stream1_1=z163919(expr.car,cframe,env,globals);
				com_ms_directX_IFrameMoveCallback_callbackFrameMove _self=this;
				int _label=0;
				// Index 0 holds the remaining items, 1 holds env and 2 holds globals. call reads
				// them back by these same indexes, so this layout must stay in step with case 0
				// there.
				object[] _state=new object[3];
				{
					_state[0]=expr.cdr;
					_state[1]=env;
					_state[2]=globals;
				}
				// Label 0 selects the case in call that finishes the match for each frame of
				// stream1_1.
				return stream1_1.flatmap(new GenericInternalFunction(_self,_label,_state));
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same length check and bindings as z163923, applied to the three items after the m60908
		/// sub-expression. The frame it extends already holds m60904 and z160905 from m63918.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z163917(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(expr.Length()==3){
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934,expr.car));
				expr=expr.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935,expr.car));
				expr=expr.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936,expr.car));
				expr=expr.cdr;
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks for the m60908 functor on one item and passes that item's remaining elements to
		/// m63918.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z163919(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if((expr=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(expr,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908))!=null){
				return m63918(((RExp)expr).cdr,cframe,env,globals);
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two items, binding the first to m60904 and the second to z160905; e.g.
		/// (m60908 p q) gives m60904=p and z160905=q. Other lengths give the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m63918(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(expr.Length()==2){
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904,expr.car));
				expr=expr.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905,expr.car));
				expr=expr.cdr;
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumes a match suspended in m63920. arg is a frame produced by z163919, and state holds
		/// the remaining items, env and globals.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamTail=null;
			// Case 0 matches the remaining items with z163917, starting from the frame in arg. Any
			// other label leaves streamTail null, and that null is what is returned.
			switch(label){
				case 0: {
					streamTail=z163917(((RExp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				}
				break ;
			}
			return streamTail;
		}
	}

}
