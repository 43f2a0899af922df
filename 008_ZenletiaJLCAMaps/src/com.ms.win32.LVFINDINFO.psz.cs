/*
 * Implements a callable closure that binds its argument list to Symbols.m12756 and dispatches on
 * the head of that value. z114059 and m14058 match an expression with functor Symbols.z112777 and
 * exactly two arguments. On a match, m14060 runs in the extended environment and returns
 * z112763(z112779(first argument), Literals.z114061). Otherwise m14062 supplies a fallback
 * answering Compound.nil, and Globals.FALSE is returned only if both cases fail.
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
public class com_ms_win32_LVFINDINFO_psz : ClosureAtom {
		public com_ms_win32_LVFINDINFO_psz(Environment /*!nullable*/ env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals /*!nullable*/ globals) {
			Environment e = null;
			e = MUtils.mmpat(Symbols.m12756, args, env);
			return this.z114057(e, globals);
		}
		public Flowable z114057(Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			// The head of the argument list bound by apply is the expression under test.
			Sexp result = (env.lookupVariable(Symbols.m12756).getHead());
			Flowable stream = null;
			Frame framePool = PairFrame.nil;
			// The two-argument functor case takes priority over the fallback.
			if ((stream = this.z114059(result, framePool, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)(stream.getHead()));
				return this.m14060(env, globals);
			}
			if ((stream = this.m14062(result, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)(stream.getHead()));
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// This fallback adds no bindings; it returns the frame it was given.
		/// </summary>
		public Flowable m14062(Sexp /*!nullable*/ expr, Frame /*!nullable*/ cframe, Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			return cframe;
		}
		public Flowable m14060(Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			// Runs the Symbols.z112761 function on the value of Symbols.z114023 and forces every
			// solution only for its effects before the result is computed.
			env.lookupVariable(Symbols.z112761).apply(env.lookupVariable(Symbols.z114023).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals).forceAllSolutions();
			// The argument bound to Symbols.z112773 is passed to the Symbols.z112779 function, and
			// that result is paired with Literals.z114061 as the two arguments to Symbols.z112763.
			return env.lookupVariable(Symbols.z112763).apply(env.lookupVariable(Symbols.z112779).apply(env.lookupVariable(Symbols.z112773).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)Literals.z114061).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), ((Flowable)null), globals);
		}
		public Flowable z114059(Sexp /*!nullable*/ exp, Frame /*!nullable*/ cframe, Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			// A null result means the head lacks functor Symbols.z112777, so this case yields no
			// frame.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z112777)) != null) {
				return this.m14058(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m14058(Compound /*!nullable*/ exp, Frame /*!nullable*/ cframe, Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			// For arguments (a b), Symbols.z112773 is bound to a and Symbols.m12774 to b, in that
			// order; any other length fails.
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
