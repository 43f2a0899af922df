/*
 * Implements a callable closure that binds its argument list to Symbols.m12756 and dispatches on
 * the head of that value. z114069 and m14068 match an expression with functor Symbols.z112777 and
 * exactly two arguments. On a match, m14070 returns z112763(z112779(first argument),
 * Literals.z114071). Otherwise m14072 gives a fallback answering Compound.nil, and Globals.FALSE
 * is returned only when both cases fail.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_LVFINDINFO_pt_x : ClosureAtom {
		public com_ms_win32_LVFINDINFO_pt_x(Environment /*!nullable*/ env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals /*!nullable*/ globals) {
			Environment e = null;
			e = MUtils.mmpat(Symbols.m12756, args, env);
			return this.z114067(e, globals);
		}
		public Flowable z114067(Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			// The expression under test is the head of the argument list bound by apply.
			Sexp result = (env.lookupVariable(Symbols.m12756).getHead());
			Flowable stream = null;
			Frame framePool = PairFrame.nil;
			// The functor case is checked before the fallback; reordering them would make the
			// fallback answer first.
			if ((stream = this.z114069(result, framePool, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)(stream.getHead()));
				return this.m14070(env, globals);
			}
			if ((stream = this.m14072(result, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)(stream.getHead()));
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// As a fallback, this returns the given frame unchanged, with no new bindings.
		/// </summary>
		public Flowable m14072(Sexp /*!nullable*/ expr, Frame /*!nullable*/ cframe, Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			return cframe;
		}
		public Flowable m14070(Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			// The Symbols.z112761 call, with the value of Symbols.z114023 as its argument, is
			// forced to completion for its effects; its value is not used.
			env.lookupVariable(Symbols.z112761).apply(env.lookupVariable(Symbols.z114023).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals).forceAllSolutions();
			// Passes the value bound to Symbols.z112773 to Symbols.z112779, then calls
			// Symbols.z112763 on that result and Literals.z114071.
			return env.lookupVariable(Symbols.z112763).apply(env.lookupVariable(Symbols.z112779).apply(env.lookupVariable(Symbols.z112773).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)Literals.z114071).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), ((Flowable)null), globals);
		}
		public Flowable z114069(Sexp /*!nullable*/ exp, Frame /*!nullable*/ cframe, Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			// This case applies only when wfeFunctorCheckExpression finds functor Symbols.z112777.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z112777)) != null) {
				return this.m14068(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m14068(Compound /*!nullable*/ exp, Frame /*!nullable*/ cframe, Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			// Binds Symbols.z112773 to the first argument and Symbols.m12774 to the second; lists
			// not of length 2 return the empty stream.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding((new Binding(Symbols.z112773, (Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding((new Binding(Symbols.m12774, (Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
}}
