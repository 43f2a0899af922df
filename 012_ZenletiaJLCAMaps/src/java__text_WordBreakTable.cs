/*
 * Defines three closure atoms that each bind their call arguments to the pattern variable z146341
 * with MUtils.mmpat, then choose a result by trying clause matchers in a fixed order. Evaluate
 * takes the head of that variable's value as the expression to dispatch on and calls each
 * Match...Clause method in turn, stopping at the first whose result is not KStream.theEmptyStream.
 * The head frame of that result is adjoined to the environment, and the chosen clause then either
 * applies a zero-argument closure looked up there or returns Compound.nil. When no clause matches,
 * Globals.FALSE is returned. The matchers share no state: each adds bindings onto the frame passed
 * in and signals failure with theEmptyStream.
 */
using System;

namespace Zenletia.JLCA.Maps
{
	#region java_text_WordBreakTable
			
	/// <summary>
	/// Both clause matchers here return the frame they are given without inspecting the expression,
	/// so which branch Evaluate takes depends only on how PairFrame.nil compares with
	/// KStream.theEmptyStream.
	/// </summary>
	public class java_text_WordBreakTable : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public java_text_WordBreakTable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) { }
		
		/// <summary>
		/// Arguments are bound in this.env, the environment the closure was built with, not the
		/// caller's; the resulting environment is what Evaluate expects.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _00_env = null;
					_00_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, this.env);
				return Evaluate(_00_env,globals);
					}
					
		/// <summary>
		/// Looks up z146341 in the environment built by apply and dispatches on the head of its
		/// value, so calling this with any other environment needs that variable bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _00_expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();				
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable _01_expobj = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame _02_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Clauses are tried in source order and the first non-empty result wins, so
					// reordering them changes the outcome whenever more than one could match.
					if ((_01_expobj = this.MatchFirstClause(_00_expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// Only the head of the match result is adjoined; any later frames in that
						// stream are not used.
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_01_expobj.getHead());
						// z146353 is looked up after adjoining, so a binding for it in the match
						// frame would shadow an outer one; it is applied with no arguments and a
						// null exp.
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals); 
					}if ((_01_expobj = this.MatchSecondClause(_00_expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// The second clause adjoins its frame but returns Compound.nil instead of
						// applying anything.
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_01_expobj.getHead());
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
					}
						// Reached only when both matchers return theEmptyStream.
						return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}

		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
		
			}
			
	#endregion
			
	#region java_text_WordBreakTable_get
			
	/// <summary>
	/// Recognises two shapes: z146367 whose first argument is a (m46364 a b) target followed by
	/// exactly two more arguments, and m46370 with exactly two arguments; both bind the trailing
	/// pair to m46720 and z146721.
	/// </summary>
	public class java_text_WordBreakTable_get : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public java_text_WordBreakTable_get(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) { }
		
			/// <summary>
			/// Same argument binding as the other closures: args are matched against z146341 in the
			/// captured environment before Evaluate runs.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _00_env = null;
					_00_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, this.env);
				return Evaluate(_00_env,globals);
					}
					
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _00_expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();				
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable _01_expobj = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame _02_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// _02_cframe starts as PairFrame.nil and is not reassigned, so every clause
					// starts from an empty frame.
					if ((_01_expobj = this.MatchFirstClause(_00_expr, _02_cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_01_expobj.getHead());
						// First clause result: applies z146353 with the target bindings (m46360,
						// z146361) and the trailing bindings (m46720, z146721) visible.
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals); 
					}if ((_01_expobj = this.MatchSecondClause(_00_expr, _02_cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_01_expobj.getHead());
						// Second clause result: applies z146371, with only m46720 and z146721 in
						// the adjoined frame.
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals); 
					}if ((_01_expobj = this.MatchDefaultClause(_00_expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// The default matcher returns its input frame unchanged, so it takes every
						// expression the two earlier clauses reject unless PairFrame.nil compares
						// equal to theEmptyStream.
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_01_expobj.getHead());
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
					}
						// Fallback when all three matchers return theEmptyStream.
						return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
		
		
				/// <summary>
				/// wfeFunctorCheckExpression returns null when exp does not have functor m46370;
				/// otherwise the cdr of the compound, its argument list, is matched.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					 if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null) return MatchSecondClauseArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				   	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				  }

		/// <summary>
		/// Requires exactly two arguments: for (m46370 p q) it binds m46720 to p and then z146721
		/// to q, reassigning cframe with each returned frame; one or three arguments give
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondClauseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					if (exp.Length() == 2) {
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
						exp = exp.cdr;
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
						exp = exp.cdr;
						return cframe;
			} return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
						/// <summary>
						/// Entry for the first clause: a null from the functor check for z146367
						/// fails it at once.
						/// </summary>
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					 if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)) != null) return MatchFirstClauseArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				   	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				  }

		/// <summary>
		/// An empty argument list fails. Otherwise the first argument goes to
		/// MatchFirstClauseTarget, and each frame that yields is passed through flatmap to
		/// MatchFirstClauseRestArgs with the remaining arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClauseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					  if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					   Zenletia.Kablok.Runtime.evaluator.streams.Flowable _00_expobj = this.MatchFirstClauseTarget(exp.car, cframe, env, globals);
					   // Label 0 selects the MatchFirstClauseRestArgs branch in call below; the
					   // state array carries the rest of the list, env and globals in that order,
					   // and the frame arrives as arg.
					   return _00_expobj.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[] { exp.cdr, env, globals })); }
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

		/// <summary>
		/// Continues from the frame the target produced, so a success holds m46360 and z146361 as
		/// well as m46720 and z146721. Example: (z146367 (m46364 a b) c d) leaves (c d) here,
		/// binding m46720 to c and z146721 to d; (z146367 (m46364 a b) c) leaves (c) and fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClauseRestArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					if (exp.Length() == 2) {
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
						exp = exp.cdr;
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
						exp = exp.cdr;
						return cframe;
			} return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
						/// <summary>
						/// The target must have functor m46364; any other head fails the whole
						/// first clause.
						/// </summary>
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClauseTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					 if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null) return MatchFirstClauseTargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				   	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				  }

		/// <summary>
		/// The target must carry exactly two arguments, bound in order to m46360 and z146361; any
		/// other count makes the first clause fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClauseTargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					if (exp.Length() == 2) {
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
						exp = exp.cdr;
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
						exp = exp.cdr;
						return cframe;
			} return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			
		/// <summary>
		/// Continuation entry used by the flatmap above; label 0 is the only case, so any other
		/// label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable foo = null;switch(label) {
// The state indices must match the Object array built in MatchFirstClauseArgs: 0 is the remaining
// list, 1 the environment, 2 the globals.
case 0: foo = this.MatchFirstClauseRestArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;}
		return foo;
		}

		}
			
	#endregion
			
	#region java_text_WordBreakTable_initialState
			
	/// <summary>
	/// Same dispatch as the _get closure, but the first clause takes only the target and the second
	/// clause takes no arguments, so neither clause binds m46720 or z146721.
	/// </summary>
	public class java_text_WordBreakTable_initialState : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public java_text_WordBreakTable_initialState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) { }
		
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _00_env = null;
					_00_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, this.env);
				return Evaluate(_00_env,globals);
					}
					
		/// <summary>
		/// Clause order and results match the _get closure: z146353 for the first clause, z146371
		/// for the second, Compound.nil for the default and FALSE when nothing matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _00_expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();				
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable _01_expobj = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame _02_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					if ((_01_expobj = this.MatchFirstClause(_00_expr, _02_cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_01_expobj.getHead());
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals); 
					}if ((_01_expobj = this.MatchSecondClause(_00_expr, _02_cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_01_expobj.getHead());
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals); 
					}if ((_01_expobj = this.MatchDefaultClause(_00_expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_01_expobj.getHead());
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
					}
						return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
		/// <summary>
		/// Returns the frame it is given, so it accepts any expression reaching it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
		/// <summary>
		/// A null from the functor check for m46370 fails the clause; otherwise the argument list
		/// is checked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					 if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null) return MatchSecondClauseArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				   	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				  }

		/// <summary>
		/// Succeeds only for a bare (m46370) with no arguments, returning the frame it was given
		/// unchanged; (m46370 x) gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondClauseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe;
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					 if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)) != null) return MatchFirstClauseArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				   	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				  }

		/// <summary>
		/// Requires exactly one argument, so no flatmap continuation is needed: (z146367 (m46364 a
		/// b)) matches, while (z146367) or (z146367 (m46364 a b) c) gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClauseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					   return this.MatchFirstClauseTarget(exp.car, cframe, env, globals); }
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

		/// <summary>
		/// The single argument must have functor m46364 for the first clause to match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClauseTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					 if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null) return MatchFirstClauseTargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				   	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				  }

		/// <summary>
		/// Exactly two target arguments are required, bound in order to m46360 and z146361; the
		/// frame holding both is what Evaluate adjoins before applying z146353.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClauseTargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					if (exp.Length() == 2) {
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
						exp = exp.cdr;
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
						exp = exp.cdr;
						return cframe;
			} return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			
		}
			
	#endregion
	}
