/*
 * Three closure atoms each expose the same pattern-matching dispatcher. Each apply binds the
 * incoming argument list to Symbols.m8 through MUtils.mmpat, then a dispatcher takes the head of
 * that binding and tries three clauses in a fixed order. A Symbols.m24 term with exactly two
 * arguments binds them to Symbols.m20 and Symbols.z121 and yields the variable Symbols.z11815; a
 * bare Symbols.m34 term calls the closure bound to Symbols.z135; a fallback clause yields
 * Compound.nil. Each clause matcher returns either a frame or KStream.theEmptyStream, and that
 * sentinel alone decides whether the next clause is tried.
 */
using System;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx;

namespace Zenletia.JLCA.Maps {

	/// <summary>
	/// The environment passed to the base constructor is the env that apply later uses to match the
	/// arguments.
	/// </summary>
	public class com_ms_fx_IFxTextConstants_tdTB_RL:ClosureAtom {
		public com_ms_fx_IFxTextConstants_tdTB_RL(Environment env):base(env){}
		/// <summary>
		/// exp is not read; the dispatcher sees the arguments only through the Symbols.m8 binding
		/// in localEnv.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Environment localEnv = null;
			localEnv = Zenletia.Kablok.Runtime.matcher.MUtils.
				        mmpat(Symbols.m8,args,env);
			return m4116(localEnv,globals);
		}

		/// <summary>
		/// Clause order matters: the m24 test runs first, so a term that passes it never reaches
		/// the m34 or fallback clause. The head of a successful matcher's result is adjoined to env
		/// as a new frame before any lookup, so the clause body sees the matcher's bindings.
		/// </summary>
		public Flowable m4116(Environment env,Globals globals) {
			Sexp resExp = env.lookupVariable(Symbols.m8).getHead();
			Flowable resFlux = null;
			Frame cframe = PairFrame.nil;
			// Example: for a head of the form m24 applied to (a b), m4118 binds m20 to a and z121
			// to b, and this branch returns the value of z11815 in the extended environment.
			if((resFlux = m4118(resExp,cframe,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)resFlux.getHead());
				return env.lookupVariable(Symbols.z11815);
			}
			else if((resFlux = m4120(resExp,cframe,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)resFlux.getHead());
				// The closure bound to z135 is called with an empty argument list and a null
				// expression, and its result is returned unchanged.
				return env.lookupVariable(Symbols.z135).apply((Compound)Compound.nil,null,globals);
			}
			else if((resFlux = z14121(resExp,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)resFlux.getHead());
				return Compound.nil;
			} else
				return Globals.FALSE;
		}

		/// <summary>
		/// Ignores the expression and accepts it with the frame unchanged.
		/// </summary>
		public Flowable z14121(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}

		public Flowable m4120(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// wfeFunctorCheckExpression yields null when the expression does not have functor m34;
			// otherwise its cdr is the argument list passed on.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m34) )!= null)
				return z14119(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z14119(Compound exp,Frame cframe,Environment env,Globals globals) {
			// Only an empty argument list matches, so m34 applied to any argument returns the
			// empty stream and m4116 falls through to the fallback.
			if(exp == Compound.nil)
				return cframe;
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// This is the same functor test as m4120 but for m24; the argument count is checked in
		/// z14117.
		/// </summary>
		public Flowable m4118(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m24) )!= null)
				return z14117(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z14117(Compound exp,Frame cframe,Environment env,Globals globals) {
			// Exactly two arguments are required. With (a b), a is bound to m20 and b to z121;
			// with one or three arguments nothing is bound, and the empty stream sends m4116 on to
			// the m34 clause.
			if(exp.Length() == 2) {
				// Each argument element is cast to Flowable, so an element of another type throws
				// InvalidCastException here.
				cframe = cframe.addBinding(new Binding(Symbols.m20,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z121,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// This class has the same dispatcher as the class above, with its own method names; the
	/// symbols and clause order are identical.
	/// </summary>
	public class com_ms_fx_IFxTextConstants_tdVisualLayout:ClosureAtom {
		public com_ms_fx_IFxTextConstants_tdVisualLayout(Environment env):base(env){}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Environment localEnv = null;
			localEnv = Zenletia.Kablok.Runtime.matcher.MUtils.
				        mmpat(Symbols.m8,args,env);
			return m4126(localEnv,globals);
		}

		/// <summary>
		/// Tries m4128 (m24 with two arguments), then m4130 (bare m34), then the fallback z14131,
		/// and adjoins the winning frame before evaluating the clause body.
		/// </summary>
		public Flowable m4126(Environment env,Globals globals) {
			Sexp resExp = env.lookupVariable(Symbols.m8).getHead();
			Flowable resFlux = null;
			Frame cframe = PairFrame.nil;
			if((resFlux = m4128(resExp,cframe,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)resFlux.getHead());
				return env.lookupVariable(Symbols.z11815);
			}
			else if((resFlux = m4130(resExp,cframe,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)resFlux.getHead());
				return env.lookupVariable(Symbols.z135).apply((Compound)Compound.nil,null,globals);
			}
			else if((resFlux = z14131(resExp,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)resFlux.getHead());
				return Compound.nil;
			} else
				return Globals.FALSE;
		}

		public Flowable z14131(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}

		public Flowable m4130(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m34) )!= null)
				return z14129(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z14129(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(exp == Compound.nil)
				return cframe;
			
			return KStream.theEmptyStream;
		}

		public Flowable m4128(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m24) )!= null)
				return z14127(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z14127(Compound exp,Frame cframe,Environment env,Globals globals) {
			// As in z14117, any length other than two rejects the clause and leaves cframe without
			// bindings.
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Symbols.m20,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z121,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// This is a third copy of the same dispatcher; a change to the clause logic in one class does
	/// not reach the others.
	/// </summary>
	public class com_ms_fx_IFxTextConstants_VISUAL_DEF:ClosureAtom {
		public com_ms_fx_IFxTextConstants_VISUAL_DEF(Environment env):base(env){}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Environment localEnv = null;
			localEnv = Zenletia.Kablok.Runtime.matcher.MUtils.
				        mmpat(Symbols.m8,args,env);
			return m4136(localEnv,globals);
		}

		/// <summary>
		/// Clause order is m4138, then m4140, then z14141, as in the other two classes.
		/// </summary>
		public Flowable m4136(Environment env,Globals globals) {
			Sexp resExp = env.lookupVariable(Symbols.m8).getHead();
			Flowable resFlux = null;
			Frame cframe = PairFrame.nil;
			if((resFlux = m4138(resExp,cframe,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)resFlux.getHead());
				return env.lookupVariable(Symbols.z11815);
			}
			else if((resFlux = m4140(resExp,cframe,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)resFlux.getHead());
				return env.lookupVariable(Symbols.z135).apply((Compound)Compound.nil,null,globals);
			}
			else if((resFlux = z14141(resExp,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)resFlux.getHead());
				return Compound.nil;
			} else
				return Globals.FALSE;
		}

		public Flowable z14141(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}

		public Flowable m4140(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m34) )!= null)
				return z14139(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only on an empty argument list and returns the incoming frame unchanged.
		/// </summary>
		public Flowable z14139(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(exp == Compound.nil)
				return cframe;
			
			return KStream.theEmptyStream;
		}

		public Flowable m4138(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m24) )!= null)
				return z14137(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z14137(Compound exp,Frame cframe,Environment env,Globals globals) {
			// This two-argument check supplies the m20 and z121 bindings used by the first clause
			// of m4136.
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Symbols.m20,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z121,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
