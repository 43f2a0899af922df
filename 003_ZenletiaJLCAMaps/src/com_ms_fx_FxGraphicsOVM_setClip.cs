/*
 * Pattern-matching dispatcher written as a ClosureAtom. apply binds its arguments against one
 * pattern, takes the head of the resulting variable, and tries seven clauses in a fixed order,
 * evaluating the body of the first clause that yields a frame. Each clause is a chain of small
 * matcher methods: a functor check, an arity check that binds positional sub-terms into a Frame,
 * and for some clauses a guard that runs a looked-up function in the environment extended with
 * that frame. When matching must continue over a stream of frames or guard results, a
 * GenericInternalFunction carrying a label and a state array calls back into call, which
 * dispatches on the label. Bodies read their inputs from the adjoined environment under the same
 * keys the matchers wrote, so a matcher and its body must use matching keys.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps {
	
	/// <summary>
	/// Instances close over the environment given to the constructor. Matching and body evaluation
	/// start from apply, and the remaining public methods are stages of the clauses, called in the
	/// order m84678 and call use them.
	/// </summary>
	public class com_ms_fx_FxGraphicsOVM_setClip : ClosureAtom {
	
		/// <summary>
		/// The environment goes to ClosureAtom; apply reads it back as the inherited env when
		/// matching the incoming arguments.
		/// </summary>
		public com_ms_fx_FxGraphicsOVM_setClip(Environment env):base(env){}
		public override Flowable apply(Compound  args, Flowable  exp, Globals globals) {
				Environment __e__ = null;
			// mmpat returns an environment in which m79940 is bound to the matched arguments.
			// m84678 reads that binding back with lookupVariable, so the key passed here and the
			// key read there must be the same.
			__e__ = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, env);
		return m84678(__e__ , globals);
		}
		/// <summary>
		/// Clauses are tried strictly in order, and the first whose matcher returns something other
		/// than the empty stream wins. Only the head frame of that stream is adjoined, so any
		/// further solutions from the matcher are dropped. Order settles overlaps: a z179973 form
		/// with one trailing argument reaches clause three before clause five, so when both guards
		/// pass, the z14471 guard wins. Likewise, clause four precedes clause six for one-argument
		/// z180051 forms.
		/// </summary>
		public Flowable m84678(Environment env, Globals globals) {
			// getHead takes the first element of the value bound by apply; this is the expression
			// every clause below inspects.
			Sexp __sexp__ = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Flowable __f__ = null;
			// Each clause is handed this same starting frame; the last one passes PairFrame.nil
			// directly, which is the same value.
			Frame __cf__ = PairFrame.nil;
			// Clause 1: a z179973 compound whose first argument is an m80036 pair and which has
			// exactly four more arguments. For example, (z179973 (m80036 a b) p q r s) binds
			// z180033=a, m79970=b, m79952=p, m79960=q, z179965=r and m81692=s, then runs m84684.
			if( (__f__ = z184683(__sexp__,__cf__, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// The winning frame is layered over env so the body can look up the matched
				// sub-terms by key.
				env = env.adjoin((Frame)__f__.getHead());
				return m84684(env, globals);
			} else if( (__f__ = m84688(__sexp__,__cf__, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Frame)__f__.getHead());
				// Clause 2 (m84688 matched a z180051 compound with exactly four arguments): the
				// result is m80052 applied to an empty argument list with a null expression.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply((Compound.nil),null,globals);
			} else if( (__f__ = z184697(__sexp__,__cf__, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Frame)__f__.getHead());
				// Clause 3 (z184697): a z179973 compound with a leading m80036 pair and exactly
				// one further argument, bound to m80008, that passed the z14471 guard. m84698
				// builds the result.
				return m84698(env, globals);
			} else if( (__f__ = m84704(__sexp__,__cf__, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Frame)__f__.getHead());
				// Clause 4 (m84704): a z180051 compound with exactly one argument that passed the
				// z14471 guard; the result is built as in clause 2.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply((Compound.nil),null,globals);
			} else if( (__f__ = z184713(__sexp__,__cf__, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Frame)__f__.getHead());
				// Clause 5 (z184713): the same shape as clause 3, but the guard uses m8296. The
				// value bound to m79988 is returned as it is, without being applied.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79988);
			} else if( (__f__ = z184719(__sexp__,__cf__, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Frame)__f__.getHead());
				// Clause 6 (z184719): a one-argument z180051 form passing the m8296 guard; the
				// result is built as in clauses 2 and 4.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply((Compound.nil),null,globals);
			} else if( (__f__ = m84720(__sexp__,PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Frame)__f__.getHead());
				// Clause 7: m84720 does not inspect the expression and returns the starting frame,
				// and when that is accepted the result is Compound.nil. For example, (z180051 w x)
				// has two arguments, so it fails both the four-argument and the one-argument
				// checks and arrives here.
				return Compound.nil;
			} else 
			return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher: ignores expr, env and globals and returns cframe unchanged, so its
		/// outcome depends only on the frame m84678 passes in.
		/// </summary>
		public Flowable m84720(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return cframe;
		}
		
		/// <summary>
		/// Clause 6 matcher. wfeFunctorCheckExpression yields null when the head is not z180051;
		/// otherwise the argument list (the cdr) goes to the arity and guard stage.
		/// </summary>
		public Flowable z184719(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051))!= null) return m84718(((Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument, meaning the list is non-nil with a nil tail; zero
		/// arguments, or two or more, give the empty stream. The single argument is bound to m80008
		/// by z184715 and then filtered by the guard in z184717.
		/// </summary>
		public Flowable m84718(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp!= Compound.nil && exp.cdr== Compound.nil) return z184717(z184715(exp.car, cframe, env, globals),env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs the guard m84714 in env extended with the match frame and turns its result into
		/// frames. An empty result stays empty. A single result keeps the frame unless it is
		/// Globals.FALSE. A multi-valued result is flatmapped through call label 6, which yields
		/// the frame once per non-FALSE result, so the same frame can come back several times.
		/// </summary>
		public Flowable z184717(Flowable matchresult, Environment env, Globals globals) {
		if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else {
			Flowable result = null;
			result = m84714(env.adjoin((Frame)matchresult),globals);
			 // The nested if/else binds as the indentation shows: the inner else pairs with the
			 // Globals.FALSE test, and the outer else pairs with isSingletonStream.
			 if(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 else	if(result.isSingletonStream()) if(result != Globals.FALSE) result = matchresult;
				 else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				 else result = result.flatmap(new GenericInternalFunction(this,6,new Object[]{matchresult}));
			return result;
		}
		}
		/// <summary>
		/// Guard for clause 6: applies the function bound to z179953 to a two-element list. The
		/// first element is the value bound to m80008; the second is the result of applying z180015
		/// to the one-element list (m8296). Each cross with consFunc prepends, so a.cross(cons,
		/// b.cross(cons, nil)) is the list (a b).
		/// </summary>
		public Flowable m84714(Environment env, Globals globals) {
		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross((InternalFunction)Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m8296.cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals);
		}
		/// <summary>
		/// Binds the whole single argument to m80008; the guard and the clause body read it under
		/// this key.
		/// </summary>
		public Flowable z184715(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008,(Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Clause 5 matcher: the head must be z179973; the argument list then goes to m84712.
		/// </summary>
		public Flowable z184713(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973))!= null) return m84712(((Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument with z184707. For each frame that produces, call label 5
		/// continues with the remaining arguments (exp.cdr), carrying env and globals in the state
		/// array. An empty argument list fails at once.
		/// </summary>
		public Flowable m84712(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp!= Compound.nil) return z184707(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,5,new Object[]{exp.cdr,env,globals}));
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Label-5 continuation. What follows the m80036 pair must be exactly one element, bound to
		/// m80008 in the frame from the first argument and then guarded by z184711. So (z179973
		/// (m80036 a b) c) passes this shape check, while (z179973 (m80036 a b)) and (z179973
		/// (m80036 a b) c d) fail it.
		/// </summary>
		public Flowable z184705(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp!= Compound.nil && exp.cdr== Compound.nil) return z184711(z184709(exp.car, cframe, env, globals),env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same filter as z184717, but it uses guard m84708 and continuation label 4.
		/// </summary>
		public Flowable z184711(Flowable matchresult, Environment env, Globals globals) {
		if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else {
			Flowable result = null;
			result = m84708(env.adjoin((Frame)matchresult),globals);
			 if(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 else	if(result.isSingletonStream()) if(result != Globals.FALSE) result = matchresult;
				 else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				 else result = result.flatmap(new GenericInternalFunction(this,4,new Object[]{matchresult}));
			return result;
		}
		}
		/// <summary>
		/// Guard for clause 5, in the same form as m84714: z179953 applied to the m80008 value and
		/// to z180015 applied to (m8296).
		/// </summary>
		public Flowable m84708(Environment env, Globals globals) {
		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross((InternalFunction)Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m8296.cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals);
		}
		/// <summary>
		/// Adds m80008 to a frame that already holds z180033 and m79970 from the first argument, so
		/// the clause 5 guard and body see all three.
		/// </summary>
		public Flowable z184709(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008,(Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Checks that the first argument has head m80036 before m84706 checks its arity.
		/// </summary>
		public Flowable z184707(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036))!= null) return m84706(((Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The m80036 form needs exactly two arguments: the first is bound to z180033 and the
		/// second to m79970. Any other count, including an empty list, fails with the empty stream.
		/// The exp = exp.cdr steps walk the list in step with the bindings.
		/// </summary>
		public Flowable m84706(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp.Length() == 2) {
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033,(Flowable)exp.car));
			exp = exp.cdr;
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		} else 
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Clause 4 matcher: the head must be z180051; the one-argument check and the z14471 guard
		/// follow in z184703 and m84702.
		/// </summary>
		public Flowable m84704(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051))!= null) return z184703(((Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument, as in m84718. It is bound by m84700 and filtered by m84702.
		/// </summary>
		public Flowable z184703(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp!= Compound.nil && exp.cdr== Compound.nil) return m84702(m84700(exp.car, cframe, env, globals),env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same filter as z184717, but it uses guard z184699 and continuation label 3.
		/// </summary>
		public Flowable m84702(Flowable matchresult, Environment env, Globals globals) {
		if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else {
			Flowable result = null;
			result = z184699(env.adjoin((Frame)matchresult),globals);
			 if(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 else	if(result.isSingletonStream()) if(result != Globals.FALSE) result = matchresult;
				 else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				 else result = result.flatmap(new GenericInternalFunction(this,3,new Object[]{matchresult}));
			return result;
		}
		}
		/// <summary>
		/// Guard for clause 4: z179953 applied to the m80008 value and to z180015 applied to
		/// (z14471). This is the same expression as m84692, the clause 3 guard.
		/// </summary>
		public Flowable z184699(Environment env, Globals globals) {
		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross((InternalFunction)Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z14471.cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals);
		}
		/// <summary>
		/// Binds the single argument to m80008 for the clause 4 guard.
		/// </summary>
		public Flowable m84700(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008,(Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Body of clause 3. It reads z180033 from the leading m80036 pair and m80008 from the
		/// single trailing argument.
		/// </summary>
		public Flowable m84698(Environment env, Globals globals) {
		// Calls z180023 on the result of z179977 applied to the m81936 value, z17479, z184685 and
		// m84686. forceAllSolutions evaluates every solution and discards them, so this call runs
		// for its effects before the result below is built. m84684 opens with the same step.
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180023).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179977).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81936).cross((InternalFunction)Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z17479.cross((InternalFunction)Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z184685.cross((InternalFunction)Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m84686.cross((InternalFunction)Compound.consFunc, Compound.nil)))),null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).forceAllSolutions();
		// Returns z179981 applied to two items. The first is m79982 applied to (z179987 of
		// z180033, m8290). The second is z179983 applied to z179987 of m80008 and to a fourfold
		// nesting of m79982 that starts from m79944 applied to (z12121) paired with z12203, then
		// adds m2204, m8318 and z12707 in that order.
		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033).cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m8290.cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79944).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z12121.cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z12203.cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals).cross((InternalFunction)Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m2204.cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals).cross((InternalFunction)Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m8318.cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals).cross((InternalFunction)Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z12707.cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals);
		}
		/// <summary>
		/// Clause 3 matcher: the head must be z179973; the argument list goes to m84696.
		/// </summary>
		public Flowable z184697(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973))!= null) return m84696(((Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same as m84712 but continues through call label 2, so the trailing argument is checked
		/// by z184689.
		/// </summary>
		public Flowable m84696(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp!= Compound.nil) return z184691(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,2,new Object[]{exp.cdr,env,globals}));
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Label-2 continuation: exactly one remaining argument, bound by z184693 and guarded by
		/// z184695.
		/// </summary>
		public Flowable z184689(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp!= Compound.nil && exp.cdr== Compound.nil) return z184695(z184693(exp.car, cframe, env, globals),env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same filter as z184717, but it uses guard m84692 and continuation label 1.
		/// </summary>
		public Flowable z184695(Flowable matchresult, Environment env, Globals globals) {
		if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else {
			Flowable result = null;
			result = m84692(env.adjoin((Frame)matchresult),globals);
			 if(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 else	if(result.isSingletonStream()) if(result != Globals.FALSE) result = matchresult;
				 else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				 else result = result.flatmap(new GenericInternalFunction(this,1,new Object[]{matchresult}));
			return result;
		}
		}
		/// <summary>
		/// Guard for clause 3: z179953 applied to the m80008 value and to z180015 applied to
		/// (z14471).
		/// </summary>
		public Flowable m84692(Environment env, Globals globals) {
		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross((InternalFunction)Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z14471.cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals);
		}
		/// <summary>
		/// Binds the trailing argument to m80008 on top of the frame holding z180033 and m79970.
		/// </summary>
		public Flowable z184693(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008,(Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Checks that the first argument has head m80036 before m84690 checks its arity.
		/// </summary>
		public Flowable z184691(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036))!= null) return m84690(((Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same two-argument binding as m84706: z180033 first, then m79970.
		/// </summary>
		public Flowable m84690(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp.Length() == 2) {
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033,(Flowable)exp.car));
			exp = exp.cdr;
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		} else 
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Clause 2 matcher: the head must be z180051; the argument list goes to z184687.
		/// </summary>
		public Flowable m84688(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051))!= null) return z184687(((Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly four arguments, bound in order to m79952, m79960, z179965 and m81692. There is
		/// no guard, so the shape alone decides. For example, (z180051 p q r s) binds m79952=p
		/// through m81692=s, while three or five arguments fail.
		/// </summary>
		public Flowable z184687(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp.Length() == 4) {
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952,(Flowable)exp.car));
			exp = exp.cdr;
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960,(Flowable)exp.car));
			exp = exp.cdr;
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179965,(Flowable)exp.car));
			exp = exp.cdr;
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81692,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		} else 
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of clause 1. It uses z180033 from the leading m80036 pair and the four trailing
		/// bindings.
		/// </summary>
		public Flowable m84684(Environment env, Globals globals) {
		// The same effect-only prelude as in m84698: the z180023 call is forced to all solutions
		// and its values are dropped.
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180023).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179977).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81936).cross((InternalFunction)Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z17479.cross((InternalFunction)Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z184685.cross((InternalFunction)Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m84686.cross((InternalFunction)Compound.consFunc, Compound.nil)))),null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).forceAllSolutions();
		// Returns z179981 applied to two items. The first is m79982 applied to (z179987 of
		// z180033, m8290). The second is z179983 applied to m80136 of z179981 applied to m79944 of
		// (z17349) and to z179983 of the four values m79952, m79960, z179965 and m81692, each
		// passed through z179987 in that order.
		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033).cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m8290.cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80136).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79944).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z17349.cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952).cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960).cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179965).cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81692).cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)))),null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)),null, globals);
		}
		/// <summary>
		/// Clause 1 matcher: the head must be z179973; the argument list goes to m84682.
		/// </summary>
		public Flowable z184683(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973))!= null) return m84682(((Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same as m84712 but continues through call label 0, so the remaining arguments are
		/// checked by z184679.
		/// </summary>
		public Flowable m84682(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp!= Compound.nil) return z184681(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0,new Object[]{exp.cdr,env,globals}));
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Label-0 continuation: the rest after the m80036 pair must be exactly four elements,
		/// bound like z184687. A rest of one element fails here and is left for clauses 3 and 5.
		/// </summary>
		public Flowable z184679(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp.Length() == 4) {
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952,(Flowable)exp.car));
			exp = exp.cdr;
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960,(Flowable)exp.car));
			exp = exp.cdr;
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179965,(Flowable)exp.car));
			exp = exp.cdr;
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81692,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		} else 
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks that the first argument has head m80036 before m84680 checks its arity.
		/// </summary>
		public Flowable z184681(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036))!= null) return m84680(((Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same two-argument binding as m84706: z180033 first, then m79970.
		/// </summary>
		public Flowable m84680(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp.Length() == 2) {
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033,(Flowable)exp.car));
			exp = exp.cdr;
			cframe= cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		} else 
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher reached through flatmap, where label picks the stage. Labels 0,
		/// 2 and 5 receive a frame in arg and state {remaining args, env, globals}, and resume
		/// matching the trailing arguments for clauses 1, 3 and 5. Labels 1, 3, 4 and 6 receive one
		/// guard result in arg and state {match frame}. They return that frame for any result other
		/// than Globals.FALSE and the empty stream for FALSE, serving clauses 3, 4, 5 and 6
		/// respectively.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
		Flowable result = null;
switch(label) {
// Label 0: the remaining arguments of a clause 1 candidate must be four, bound into the frame from
// the m80036 pair.
case 0:result = z184679((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
// Label 1: one result of the clause 3 guard.
case 1:if(arg!= Globals.FALSE)result = (Flowable)state[0];
 else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;break;
// Label 2: the single trailing argument of a clause 3 candidate.
case 2:result = z184689((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
// Label 3: one result of the clause 4 guard.
case 3:if(arg!= Globals.FALSE)result = (Flowable)state[0];
 else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;break;
// Label 4: one result of the clause 5 guard.
case 4:if(arg!= Globals.FALSE)result = (Flowable)state[0];
 else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;break;
// Label 5: the single trailing argument of a clause 5 candidate.
case 5:result = z184705((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
// Label 6: one result of the clause 6 guard.
case 6:if(arg!= Globals.FALSE)result = (Flowable)state[0];
 else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;break;
}
		return result;
		}
	}
}
