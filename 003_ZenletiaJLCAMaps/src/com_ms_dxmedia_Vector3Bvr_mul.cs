/*
 * Rewrites one input expression by trying four structural patterns in a fixed order, with a final
 * catch-all. Each matcher walks the expression's functor and argument list, binding pieces into a
 * Frame, and returns a stream of frames, or KStream.theEmptyStream when it fails. Some patterns
 * also have a guard that calls a looked-up function on the bound value, and only frames whose
 * guard is not Globals.FALSE survive. The first non-empty match stream has its head frame adjoined
 * to the environment, and the matching branch builds the result by applying looked-up functions to
 * cons lists. Multi-valued intermediate streams resume through flatmap callbacks that re-enter the
 * class via call(label, state, arg).
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Symbols=Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx;
using Constants=Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// A closure whose apply entry point runs the rule dispatcher z179463; the env given to the
	/// constructor is the base that apply's pattern binding extends.
	/// </summary>
	public class com_ms_dxmedia_Vector3Bvr_mul : ClosureAtom{
		public com_ms_dxmedia_Vector3Bvr_mul(Environment env)
			:base(env) {
		}
		/// <summary>
		/// Binds the incoming argument list to pattern variable m77840 via MUtils.mmpat, then
		/// dispatches on that binding.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment cframe_com_ms_dxmedia_Vector3Bvr_mul_0=null;
			 // The resulting environment is the only channel by which the arguments reach z179463,
			 // which reads them back through Symbols.m77840.
			 cframe_com_ms_dxmedia_Vector3Bvr_mul_0 = MUtils.mmpat(Symbols.m77840, args, env);
			return z179463(cframe_com_ms_dxmedia_Vector3Bvr_mul_0, globals);
		}
		/// <summary>
		/// Tries the matchers in order m79472, m79478, z179487, z179493, m79494 and returns the
		/// first branch whose matcher yields a non-empty stream. Order matters: m79472 and z179487
		/// accept the same shape and differ only in their guard, so an expression that passes both
		/// guards takes the first branch.
		/// </summary>
		public Flowable z179463 (Environment env, Globals globals) {
			// Only the head of the bound argument value is matched; every matcher starts from the
			// empty frame PairFrame.nil.
			Sexp expr_com_ms_dxmedia_Vector3Bvr_mul_1=env.lookupVariable(Symbols.m77840).getHead();
			Flowable flow_com_ms_dxmedia_Vector3Bvr_mul_1=null;
			Frame cframe_com_ms_dxmedia_Vector3Bvr_mul_1=PairFrame.nil;
			// Each test assigns and compares in one step, so the match stream is kept for the body
			// without matching twice.
			if((flow_com_ms_dxmedia_Vector3Bvr_mul_1=m79472(expr_com_ms_dxmedia_Vector3Bvr_mul_1, cframe_com_ms_dxmedia_Vector3Bvr_mul_1, env, globals))!=KStream.theEmptyStream){
				// Only the first frame of the stream is used; any alternative bindings further
				// along the stream are ignored.
				env=env.adjoin((Frame)flow_com_ms_dxmedia_Vector3Bvr_mul_1.getHead());
				// Builds z177917 applied to two arguments: z177847(m77916(m77856), z179197) and
				// z177919(m77916(m78194)). Each argument list is a chain of
				// cross(Compound.consFunc, ...) cells ending in Compound.nil.
				return env.lookupVariable(Symbols.z177917).apply(env.lookupVariable(Symbols.z177847).apply(env.lookupVariable(Symbols.m77916).apply(env.lookupVariable(Symbols.m77856).cross(Compound.consFunc , Compound.nil) , null , globals).cross(Compound.consFunc , Constants.z179197.cross(Compound.consFunc , Compound.nil)) , null , globals).cross(Compound.consFunc , env.lookupVariable(Symbols.z177919).apply(env.lookupVariable(Symbols.m77916).apply(env.lookupVariable(Symbols.m78194).cross(Compound.consFunc , Compound.nil) , null , globals).cross(Compound.consFunc , Compound.nil) , null , globals).cross(Compound.consFunc , Compound.nil)) , null , globals);
			}else if((flow_com_ms_dxmedia_Vector3Bvr_mul_1=m79478(expr_com_ms_dxmedia_Vector3Bvr_mul_1, cframe_com_ms_dxmedia_Vector3Bvr_mul_1, env, globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)flow_com_ms_dxmedia_Vector3Bvr_mul_1.getHead());
				// Applies z178609 to a five-element list: FALSE, m78610(z178611(), m78612()),
				// z179197, z178613(m78970(z178971(), m78972(theexecuting result on m78194)),
				// m77848(z166803)), and m77848(m79334).
				return env.lookupVariable(Symbols.z178609).apply(Globals.FALSE.cross(Compound.consFunc , env.lookupVariable(Symbols.m78610).apply(env.lookupVariable(Symbols.z178611).apply(Compound.nil , null , globals).cross(Compound.consFunc , env.lookupVariable(Symbols.m78612).apply(Compound.nil , null , globals).cross(Compound.consFunc , Compound.nil)) , null , globals).cross(Compound.consFunc , Constants.z179197.cross(Compound.consFunc , env.lookupVariable(Symbols.z178613).apply(env.lookupVariable(Symbols.m78970).apply(env.lookupVariable(Symbols.z178971).apply(Compound.nil , null , globals).cross(Compound.consFunc , env.lookupVariable(Symbols.m78972).apply(MUtils.theexecuting(new Compound( Symbols.z178973,  Compound.nil),env.lookupVariable(Symbols.m78194)).cross(Compound.consFunc , Compound.nil) , null , globals).cross(Compound.consFunc , Compound.nil)) , null , globals).cross(Compound.consFunc , env.lookupVariable(Symbols.m77848).apply(Constants.z166803.cross(Compound.consFunc , Compound.nil) , null , globals).cross(Compound.consFunc , Compound.nil)) , null , globals).cross(Compound.consFunc , env.lookupVariable(Symbols.m77848).apply(Constants.m79334.cross(Compound.consFunc , Compound.nil) , null , globals).cross(Compound.consFunc , Compound.nil))))) , null , globals);
			}else if((flow_com_ms_dxmedia_Vector3Bvr_mul_1=z179487(expr_com_ms_dxmedia_Vector3Bvr_mul_1, cframe_com_ms_dxmedia_Vector3Bvr_mul_1, env, globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)flow_com_ms_dxmedia_Vector3Bvr_mul_1.getHead());
				// Same shape as the first branch, but with constant m73984 in place of z179197.
				return env.lookupVariable(Symbols.z177917).apply(env.lookupVariable(Symbols.z177847).apply(env.lookupVariable(Symbols.m77916).apply(env.lookupVariable(Symbols.m77856).cross(Compound.consFunc , Compound.nil) , null , globals).cross(Compound.consFunc , Constants.m73984.cross(Compound.consFunc , Compound.nil)) , null , globals).cross(Compound.consFunc , env.lookupVariable(Symbols.z177919).apply(env.lookupVariable(Symbols.m77916).apply(env.lookupVariable(Symbols.m78194).cross(Compound.consFunc , Compound.nil) , null , globals).cross(Compound.consFunc , Compound.nil) , null , globals).cross(Compound.consFunc , Compound.nil)) , null , globals);
			}else if((flow_com_ms_dxmedia_Vector3Bvr_mul_1=z179493(expr_com_ms_dxmedia_Vector3Bvr_mul_1, cframe_com_ms_dxmedia_Vector3Bvr_mul_1, env, globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)flow_com_ms_dxmedia_Vector3Bvr_mul_1.getHead());
				// Same shape as the second branch, but with m73984 in place of z179197 and
				// m78444() in place of m77848(z166803) inside z178613.
				return env.lookupVariable(Symbols.z178609).apply(Globals.FALSE.cross(Compound.consFunc , env.lookupVariable(Symbols.m78610).apply(env.lookupVariable(Symbols.z178611).apply(Compound.nil , null , globals).cross(Compound.consFunc , env.lookupVariable(Symbols.m78612).apply(Compound.nil , null , globals).cross(Compound.consFunc , Compound.nil)) , null , globals).cross(Compound.consFunc , Constants.m73984.cross(Compound.consFunc , env.lookupVariable(Symbols.z178613).apply(env.lookupVariable(Symbols.m78970).apply(env.lookupVariable(Symbols.z178971).apply(Compound.nil , null , globals).cross(Compound.consFunc , env.lookupVariable(Symbols.m78972).apply(MUtils.theexecuting(new Compound( Symbols.z178973,  Compound.nil),env.lookupVariable(Symbols.m78194)).cross(Compound.consFunc , Compound.nil) , null , globals).cross(Compound.consFunc , Compound.nil)) , null , globals).cross(Compound.consFunc , env.lookupVariable(Symbols.m78444).apply(Compound.nil , null , globals).cross(Compound.consFunc , Compound.nil)) , null , globals).cross(Compound.consFunc , env.lookupVariable(Symbols.m77848).apply(Constants.m79334.cross(Compound.consFunc , Compound.nil) , null , globals).cross(Compound.consFunc , Compound.nil))))) , null , globals);
			}else if((flow_com_ms_dxmedia_Vector3Bvr_mul_1=m79494(expr_com_ms_dxmedia_Vector3Bvr_mul_1, PairFrame.nil, env, globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)flow_com_ms_dxmedia_Vector3Bvr_mul_1.getHead());
				// The catch-all branch yields the empty list.
				return Compound.nil;
			}
			// Reached only when every matcher, the catch-all included, returned the empty stream.
			return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression and returns cframe unchanged, binding nothing.
		/// </summary>
		public Flowable m79494 (Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable z179493 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A non-null result is cast to Compound and its cdr used as the argument list, so the
			// functor check both filters on m77946 and hands back the compound.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m77946))!=null){
				return m79492(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m79492 (Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly one argument: for (x) it binds x, while () or (x y) give the empty
			// stream.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil){
				return z179491(z179489(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter shared in form with m79476, z179485 and m79470. An empty match stays empty.
		/// Otherwise the guard m79488 runs in env extended by the match frame: a single FALSE drops
		/// the match, and any other single value returns the match frame itself.
		/// </summary>
		public Flowable z179491 (Flowable matchresult, Environment env, Globals globals) {
			if(matchresult==KStream.theEmptyStream){
				return KStream.theEmptyStream;
			}
			else{
				Flowable isexpro_com_ms_dxmedia_Vector3Bvr_mul_2=null;
				 isexpro_com_ms_dxmedia_Vector3Bvr_mul_2 = m79488(env.adjoin((Frame)matchresult), globals);
				// The empty stream is passed straight through and not treated as a value.
				if(isexpro_com_ms_dxmedia_Vector3Bvr_mul_2==KStream.theEmptyStream){
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_2 = KStream.theEmptyStream;
				}else if(isexpro_com_ms_dxmedia_Vector3Bvr_mul_2.isSingletonStream()){if(isexpro_com_ms_dxmedia_Vector3Bvr_mul_2!=Globals.FALSE){
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_2 = matchresult;
				}else{
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_2 = KStream.theEmptyStream;
				}}else{
					 // For a multi-valued guard result, callback label 5 maps each value to the
					 // frame, or to the empty stream for FALSE. For example, a stream of one
					 // non-FALSE value and one FALSE yields one copy of the frame.
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_2 = isexpro_com_ms_dxmedia_Vector3Bvr_mul_2.flatmap(new GenericInternalFunction(this, (int)5, new object[] {matchresult}));
				}
				return isexpro_com_ms_dxmedia_Vector3Bvr_mul_2;
			}
		}
		/// <summary>
		/// Guard for z179493: applies m77880 to the bound m78194 and the result of calling m79084
		/// with no arguments.
		/// </summary>
		public Flowable m79488 (Environment env, Globals globals) {
			return env.lookupVariable(Symbols.m77880).apply(env.lookupVariable(Symbols.m78194).cross(Compound.consFunc , env.lookupVariable(Symbols.m79084).apply(Compound.nil , null , globals).cross(Compound.consFunc , Compound.nil)) , null , globals);
		}
		public Flowable z179489 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Binds the sole argument to m78194, the variable the guard and the branch body read
			// back.
			cframe=cframe.addBinding(new Binding(Symbols.m78194, (Flowable)exp));
			return cframe;
		}
		public Flowable z179487 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z177913))!=null){
				return m79486(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m79486 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil){
				// Matches the first argument against m77860(_, _). Each resulting frame is fed
				// through label 4 to z179479 together with the remaining arguments, env and
				// globals captured in the state array.
				return z179481(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, (int)4, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second stage of z179487: the remaining arguments after the m77860 term must be exactly
		/// one element, matched in the frame from the first stage.
		/// </summary>
		public Flowable z179479 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil&&exp.cdr==Compound.nil){
				return z179485(z179483(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for z179487, structured like z179491 but running m79482 and resuming
		/// through label 3.
		/// </summary>
		public Flowable z179485 (Flowable matchresult, Environment env, Globals globals) {
			if(matchresult==KStream.theEmptyStream){
				return KStream.theEmptyStream;
			}
			else{
				Flowable isexpro_com_ms_dxmedia_Vector3Bvr_mul_4=null;
				 isexpro_com_ms_dxmedia_Vector3Bvr_mul_4 = m79482(env.adjoin((Frame)matchresult), globals);
				if(isexpro_com_ms_dxmedia_Vector3Bvr_mul_4==KStream.theEmptyStream){
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_4 = KStream.theEmptyStream;
				}else if(isexpro_com_ms_dxmedia_Vector3Bvr_mul_4.isSingletonStream()){if(isexpro_com_ms_dxmedia_Vector3Bvr_mul_4!=Globals.FALSE){
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_4 = matchresult;
				}else{
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_4 = KStream.theEmptyStream;
				}}else{
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_4 = isexpro_com_ms_dxmedia_Vector3Bvr_mul_4.flatmap(new GenericInternalFunction(this, (int)3, new object[] {matchresult}));
				}
				return isexpro_com_ms_dxmedia_Vector3Bvr_mul_4;
			}
		}
		/// <summary>
		/// Same guard test as m79488: m77880 on m78194 and m79084().
		/// </summary>
		public Flowable m79482 (Environment env, Globals globals) {
			return env.lookupVariable(Symbols.m77880).apply(env.lookupVariable(Symbols.m78194).cross(Compound.consFunc , env.lookupVariable(Symbols.m79084).apply(Compound.nil , null , globals).cross(Compound.consFunc , Compound.nil)) , null , globals);
		}
		public Flowable z179483 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe=cframe.addBinding(new Binding(Symbols.m78194, (Flowable)exp));
			return cframe;
		}
		public Flowable z179481 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m77860))!=null){
				return m79480(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m79480 (Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly two arguments: for (a b) it binds m77856=a and z177857=b; (a) or (a
			// b c) give the empty stream.
			if(exp.Length()==2){
				cframe=cframe.addBinding(new Binding(Symbols.m77856, (Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Symbols.z177857, (Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// First matcher for functor m77946, guarded by z179473; it is tried before z179493, which
		/// checks the same shape with a different guard.
		/// </summary>
		public Flowable m79478 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m77946))!=null){
				return z179477(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z179477 (Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one argument is allowed, as in m79492.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil){
				return m79476(m79474(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for m79478, resuming a multi-valued guard through label 2.
		/// </summary>
		public Flowable m79476 (Flowable matchresult, Environment env, Globals globals) {
			if(matchresult==KStream.theEmptyStream){
				return KStream.theEmptyStream;
			}
			else{
				Flowable isexpro_com_ms_dxmedia_Vector3Bvr_mul_6=null;
				 isexpro_com_ms_dxmedia_Vector3Bvr_mul_6 = z179473(env.adjoin((Frame)matchresult), globals);
				if(isexpro_com_ms_dxmedia_Vector3Bvr_mul_6==KStream.theEmptyStream){
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_6 = KStream.theEmptyStream;
				}else if(isexpro_com_ms_dxmedia_Vector3Bvr_mul_6.isSingletonStream()){if(isexpro_com_ms_dxmedia_Vector3Bvr_mul_6!=Globals.FALSE){
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_6 = matchresult;
				}else{
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_6 = KStream.theEmptyStream;
				}}else{
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_6 = isexpro_com_ms_dxmedia_Vector3Bvr_mul_6.flatmap(new GenericInternalFunction(this, (int)2, new object[] {matchresult}));
				}
				return isexpro_com_ms_dxmedia_Vector3Bvr_mul_6;
			}
		}
		/// <summary>
		/// Guard for m79478: m77880 applied to m78194 and z177889(m67160), the same test as
		/// z179467.
		/// </summary>
		public Flowable z179473 (Environment env, Globals globals) {
			return env.lookupVariable(Symbols.m77880).apply(env.lookupVariable(Symbols.m78194).cross(Compound.consFunc , env.lookupVariable(Symbols.z177889).apply(Constants.m67160.cross(Compound.consFunc , Compound.nil) , null , globals).cross(Compound.consFunc , Compound.nil)) , null , globals);
		}
		public Flowable m79474 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe=cframe.addBinding(new Binding(Symbols.m78194, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// First-branch matcher: functor z177913 whose first argument is m77860(_, _) and whose
		/// rest is one guarded element.
		/// </summary>
		public Flowable m79472 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z177913))!=null){
				return z179471(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z179471 (Compound exp, Frame cframe, Environment env, Globals globals) {
			// An empty argument list fails at once; otherwise label 1 continues with the rest once
			// the first argument has matched.
			if(exp!=Compound.nil){
				return m79466(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, (int)1, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation of the first branch's match; the frame here already holds m77856 and
		/// z177857 from m79466.
		/// </summary>
		public Flowable m79464 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil&&exp.cdr==Compound.nil){
				return m79470(m79468(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for m79472's path, resuming a multi-valued guard through label 0.
		/// </summary>
		public Flowable m79470 (Flowable matchresult, Environment env, Globals globals) {
			if(matchresult==KStream.theEmptyStream){
				return KStream.theEmptyStream;
			}
			else{
				Flowable isexpro_com_ms_dxmedia_Vector3Bvr_mul_8=null;
				 isexpro_com_ms_dxmedia_Vector3Bvr_mul_8 = z179467(env.adjoin((Frame)matchresult), globals);
				if(isexpro_com_ms_dxmedia_Vector3Bvr_mul_8==KStream.theEmptyStream){
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_8 = KStream.theEmptyStream;
				}else if(isexpro_com_ms_dxmedia_Vector3Bvr_mul_8.isSingletonStream()){if(isexpro_com_ms_dxmedia_Vector3Bvr_mul_8!=Globals.FALSE){
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_8 = matchresult;
				}else{
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_8 = KStream.theEmptyStream;
				}}else{
					 isexpro_com_ms_dxmedia_Vector3Bvr_mul_8 = isexpro_com_ms_dxmedia_Vector3Bvr_mul_8.flatmap(new GenericInternalFunction(this, (int)0, new object[] {matchresult}));
				}
				return isexpro_com_ms_dxmedia_Vector3Bvr_mul_8;
			}
		}
		/// <summary>
		/// Guard for the first branch, differing from m79482's guard only in calling
		/// z177889(m67160) instead of m79084().
		/// </summary>
		public Flowable z179467 (Environment env, Globals globals) {
			return env.lookupVariable(Symbols.m77880).apply(env.lookupVariable(Symbols.m78194).cross(Compound.consFunc , env.lookupVariable(Symbols.z177889).apply(Constants.m67160.cross(Compound.consFunc , Compound.nil) , null , globals).cross(Compound.consFunc , Compound.nil)) , null , globals);
		}
		public Flowable m79468 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe=cframe.addBinding(new Binding(Symbols.m78194, (Flowable)exp));
			return cframe;
		}
		public Flowable m79466 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m77860))!=null){
				return z179465(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z179465 (Compound exp, Frame cframe, Environment env, Globals globals) {
			// Same two-argument binding as m79480, used by the first branch's matcher.
			if(exp.Length()==2){
				cframe=cframe.addBinding(new Binding(Symbols.m77856, (Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Symbols.z177857, (Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Flatmap callback dispatcher. Labels 0, 2, 3 and 5 receive one guard value and return the
		/// captured match frame when it is not FALSE. Labels 1 and 4 receive a frame from a
		/// first-argument match and continue matching the remaining arguments held in state.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg){
			Flowable flow=null;
			switch(label){
				// A FALSE guard value returns the empty stream directly, so flatmap drops that
				// frame.
				case 0:
				if(arg!=Globals.FALSE){
					 flow = (Flowable)state[0];
				}else{
				return KStream.theEmptyStream;
				}
				break;
				// state holds {rest arguments, env, globals}, in the order m79472's path stored
				// them.
				case 1:
				 flow = m79464((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 2:
				if(arg!=Globals.FALSE){
					 flow = (Flowable)state[0];
				}else{
				return KStream.theEmptyStream;
				}
				break;
				case 3:
				if(arg!=Globals.FALSE){
					 flow = (Flowable)state[0];
				}else{
				return KStream.theEmptyStream;
				}
				break;
				case 4:
				 flow = z179479((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 5:
				if(arg!=Globals.FALSE){
					 flow = (Flowable)state[0];
				}else{
				return KStream.theEmptyStream;
				}
				break;
			}
			// An unknown label leaves flow null, and null is returned.
			return flow;
		}
	}

}
