/*
 * Defines a closure that binds its argument under Names.z128787 and selects a branch by
 * pattern-matching the head of that binding. A match needs a Names.m28814 form with three
 * arguments. The first is a Names.z128809 form with exactly two arguments, bound to z128805 and
 * m28806; the other two are bound to m28810 and z128811. ExpandCallbackTail chains the two matches
 * with flatmap and re-enters the class through call with label 0, so each frame from the inner
 * match reaches BindCallbackPair. On success the first frame is adjoined and EmitCallbackStations
 * runs; otherwise the fallback yields Compound.nil or Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps {
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Names = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3218_nmtq.Names;
	using EmptyHolder = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3218_nmtq.EmptyHolder;
	
	public class com_ms_win32_WINSTAENUMPROC_callback : ClosureAtom {
		
		public com_ms_win32_WINSTAENUMPROC_callback(Environment env) : base(env) {
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment extendedEnv = null;
			extendedEnv = MUtils.mmpat(Names.z128787, args, env);
			return this.RunCallbackEnumeration(extendedEnv, globals);
		}
		
		public Flowable RunCallbackEnumeration(Environment env, Globals globals) {
			Sexp expression = env.lookupVariable(Names.z128787).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// The first frame of the match stream is adjoined below; a failed match is
			// KStream.theEmptyStream.
			if ((result = this.MatchCallbackHead(expression, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				return this.EmitCallbackStations(env, globals);
			}
			else if ((result = this.MatchCallbackFallback(expression, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable MatchCallbackFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
			
			return cframe;
		}
		
		public Flowable EmitCallbackStations(Environment env, Globals globals) {
			env.lookupVariable(Names.m28792).apply(env.lookupVariable(Names.z128793).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is m28816 applied to a two-element list. Its first element is m28794
			// applied to (z128817 of z128805, EmptyHolder.m978). Its second element is m28818
			// applied to (z128817 of m28810, z128817 of z128811).
			return env.lookupVariable(Names.m28816).apply(env.lookupVariable(Names.m28794).apply(env.lookupVariable(Names.z128817).apply(env.lookupVariable(Names.z128805).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, EmptyHolder.m978.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Names.m28818).apply(env.lookupVariable(Names.z128817).apply(env.lookupVariable(Names.m28810).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Names.z128817).apply(env.lookupVariable(Names.z128811).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable MatchCallbackHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null from the functor check means the head is not m28814. Otherwise the expression
			// is cast to Compound, and its cdr (the arguments after the functor) goes to
			// ExpandCallbackTail.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Names.m28814)) != null) return this.ExpandCallbackTail(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable ExpandCallbackTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// An empty argument list fails. Otherwise the first argument is matched, and each
			// resulting frame is passed to BindCallbackPair through call label 0, with the
			// remaining arguments, env and globals captured as state.
			if (exp != Compound.nil) return this.MatchCallbackArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			else return KStream.theEmptyStream;
		}
		
		public Flowable BindCallbackPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly two arguments must remain after the inner form. For example, (m28814
			// (z128809 a b) c d) adds m28810=c and z128811=d on top of the frame holding a and b.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Names.m28810, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Names.z128811, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchCallbackArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Names.z128809)) != null) return this.BindCallbackArgs(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable BindCallbackArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The inner form must carry exactly two arguments, bound in order to z128805 and
			// m28806. Any other count returns the empty stream, so no frame reaches
			// BindCallbackPair.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Names.z128805, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Names.m28806, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// This dispatcher is called back by GenericInternalFunction. Label 0 unpacks state in the
		/// order ExpandCallbackTail filled it and takes arg as a frame from MatchCallbackArgs; any
		/// other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable t_ret_2 = null;
			switch (label) {
				case 0:
				{
					t_ret_2 = this.BindCallbackPair((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
			}
			return t_ret_2;
		}
	}
}
