/*
 * Defines three closure atoms, each of which picks one of two branches by trying two
 * frame-producing matchers in order. Each apply builds an environment with MUtils.mmpat from
 * xxxx.z118155, the incoming args and the inherited env, then passes it to a dispatch method. A
 * match result other than KStream.theEmptyStream has its head cast to Frame and adjoined to the
 * environment. The first branch then runs an action that calls xxxx.m18160 three times and returns
 * the result of xxxx.m18162. The second branch yields Compound.nil, and when neither matches the
 * result is Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

	// (define-relation
	//   (com_ms_win32_NMTOOLBAR *com_ms_win32_NMTOOLBAR)
	//   :> (begin       
	//        (com_ms_win32_NMTOOLBAR->z120625 *com_ms_win32_NMTOOLBAR $120625)
	//        (if (not (eq? $120625 nil))
	//          (begin
	//            (set! *com_ms_win32_NMTOOLBAR (append $120625 *com_ms_win32_NMTOOLBAR))
	//            (com_ms_win32_NMTOOLBAR->com_ms_win32_NMTOOLBAR_cchText *com_ms_win32_NMTOOLBAR))
	//          (begin
	//            (com_ms_win32_NMTOOLBAR->m20630 *com_ms_win32_NMTOOLBAR $120632)
	//            (if (not (eq? $120632 nil))
	//              (begin
	//                (set! *com_ms_win32_NMTOOLBAR (append $120632 *com_ms_win32_NMTOOLBAR))
	//                nil)
	//              (fail))))))
	//   )
		public class com_ms_win32_NMTOOLBAR : ClosureAtom
	{
		/// <summary>
		/// The environment given here goes to the base class, and apply reads it back as the
		/// inherited env member when it builds the call environment.
		/// </summary>
		public com_ms_win32_NMTOOLBAR(Environment env) : base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment curenv = null;
			// The dispatch method looks up xxxx.z118155 in the environment returned here, so that
			// name must be bound by this step.
			curenv = MUtils.mmpat(xxxx.z118155, args, env);
			return m20624(curenv, globals);
		}
		public Flowable m20624(Environment env, Globals globals)
		{
			// Only the head of the z118155 value is tested; the branches are tried in order and
			// the first non-empty match wins.
			Sexp expr =  env.lookupVariable(xxxx.z118155).getHead();
			Flowable retval = null;
			Frame frame = PairFrame.nil;
			// z120625 returns the frame it is given, here PairFrame.nil, so this test compares
			// that frame against KStream.theEmptyStream.
			if ((retval = z120625(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				// Adjoining the matched frame before the action keeps any bindings it holds
				// visible to the lookups in m20626.
				env = env.adjoin((Frame)retval.getHead());
				return m20626(env, globals);
			}
			else  if ((retval = m20630(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)retval.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// This second-branch matcher returns cframe unchanged, so its outcome is whatever frame
		/// the caller passes in.
		/// </summary>
		public Flowable m20630(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m20626(Environment env, Globals globals)
		{
			 // Each of these three calls applies xxxx.m18160 to one value wrapped with
			 // cross(Compound.consFunc, Compound.nil), and forceAllSolutions produces every
			 // solution before the next step runs; the results are discarded, so only their
			 // effects matter.
			 env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.z120627).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
			 env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
			 env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m20628).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
			// The returned value comes from xxxx.m18162 applied to a pair built by cross: first
			// z118163 applied to the result of calling m18164 with Compound.nil, then
			// xxxxx.z120629.
			return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z120629.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z120625(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}

	// (define-relation
	//  (com_ms_win32_NMTOOLBAR_cchText *com_ms_win32_NMTOOLBAR)
	//  :>
	//   (begin
	//     (com_ms_win32_NMTOOLBAR_cchText->z120635 *com_ms_win32_NMTOOLBAR $120635)
	//     (if (not (eq? $120635 nil))
	//       (begin
	//         (set! *com_ms_win32_NMTOOLBAR (append $120635 *com_ms_win32_NMTOOLBAR))
	//         (com_ms_win32_NMTOOLBAR_cchText->m20638 *com_ms_win32_NMTOOLBAR $120644))
	//       (begin
	//         (com_ms_win32_NMTOOLBAR_cchText->m20640 *com_ms_win32_NMTOOLBAR $120643)
	//         (if (not (eq? $120643 nil))
	//           (begin
	//             (set! *com_ms_win32_NMTOOLBAR (append $120643 *com_ms_win32_NMTOOLBAR))
	//             nil)
	//           (fail))))))
	//   )
		public class com_ms_win32_NMTOOLBAR_cchText : ClosureAtom
	{
		public com_ms_win32_NMTOOLBAR_cchText(Environment env) : base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment curenv = null;
			curenv = MUtils.mmpat(xxxx.z118155, args, env);
			return z120635(curenv, globals);
		}
		/// <summary>
		/// The dispatch has the same shape as the first class, but here the first branch uses a
		/// real functor match whose bindings the action needs.
		/// </summary>
		public Flowable z120635(Environment env, Globals globals)
		{
			Sexp expr =  env.lookupVariable(xxxx.z118155).getHead();
			Flowable retval = null;
			Frame frame = PairFrame.nil;
			// On success the bindings of m18172 and z118173 are adjoined before m20638 runs, and
			// m20638 looks up m18172, so swapping these two steps would leave that name unbound.
			if ((retval = z120637(expr, frame, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)retval.getHead());
				return m20638(env, globals);
			}
			else if ((retval = m20640(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)retval.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable m20640(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m20638(Environment env, Globals globals)
		{
			 env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.z120627).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
			env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m20628).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
			// Returns xxxx.m18162 applied to m18178 of the value that m20636 bound to m18172,
			// paired with xxxxx.z120639.
			return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.m18178).apply(env.lookupVariable(xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z120639.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z120637(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from WfeHelper.wfeFunctorCheckExpression against xxxx.m18176 is
			// cast to Compound and its cdr goes on to m20636; null means no match and gives the
			// empty stream.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176))!=null)
				return m20636(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m20636(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two elements are required: for a tail (a b) the frame gains m18172 = a and
			// z118173 = b, while a tail of one or three elements returns the empty stream and
			// leaves the caller to try the second branch.
			if (exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(xxxx.m18172, (Flowable)exp.car));
				exp = exp.cdr;
				cframe =  cframe.addBinding(new Binding(xxxx.z118173, (Flowable)exp.car));
				exp = exp.cdr;
				// The dispatch method adjoins the returned frame to its environment.
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}

	// (define-relation
	//  (com_ms_win32_NMTOOLBAR_hdr *com_ms_win32_NMTOOLBAR)
	//  :>
	//   (begin
	//     (com_ms_win32_NMTOOLBAR_hdr->z120645 *com_ms_win32_NMTOOLBAR $120645)
	//     (if (not (eq? $120645 nil))
	//       (begin
	//         (set! *com_ms_win32_NMTOOLBAR (append $120645 *com_ms_win32_NMTOOLBAR))
	//         (com_ms_win32_NMTOOLBAR_hdr->m20648 *com_ms_win32_NMTOOLBAR $120652))
	//       (begin
	//         (com_ms_win32_NMTOOLBAR_hdr->z120649 *com_ms_win32_NMTOOLBAR $120651)
	//         (if (not (eq? $120651 nil))
	//           (begin
	//             (set! *com_ms_win32_NMTOOLBAR (append $120651 *com_ms_win32_NMTOOLBAR))
	//             nil)
	//           (fail))))))
	//   )
		public class com_ms_win32_NMTOOLBAR_hdr : ClosureAtom
	{
		public com_ms_win32_NMTOOLBAR_hdr(Environment env) : base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment curenv = null;
			curenv = MUtils.mmpat(xxxx.z118155, args, env);
			return z120645(curenv, globals);
		}
		/// <summary>
		/// This dispatch works like com_ms_win32_NMTOOLBAR_cchText.z120635 and differs only in the
		/// second-branch matcher and in the constant that the action pairs with.
		/// </summary>
		public Flowable z120645(Environment env, Globals globals)
		{
			Sexp expr =  env.lookupVariable(xxxx.z118155).getHead();
			Flowable retval = null;
			Frame frame = PairFrame.nil;
			if ((retval = z120647(expr, frame, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)retval.getHead());
				return m20648(env, globals);
			}
			else if ((retval = z120649(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)retval.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Returns cframe unchanged; the dispatch passes PairFrame.nil here.
		/// </summary>
		public Flowable z120649(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m20648(Environment env, Globals globals)
		{
			 env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.z120627).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
			 env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
			 env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m20628).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
			// Like the cchText action, this uses the m18172 binding from m20646, but it pairs the
			// m18178 result with xxxxx.m19346 instead of xxxxx.z120639.
			return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.m18178).apply(env.lookupVariable(xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,xxxxx.m19346.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z120647(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176))!=null)
				return m20646(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m20646(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The same two-element rule holds as in cchText: a tail (a b) binds m18172 to a and
			// z118173 to b, and any other length gives the empty stream.
			if (exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(xxxx.m18172, (Flowable)exp.car));
				exp = exp.cdr;
				cframe =  cframe.addBinding(new Binding(xxxx.z118173, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
