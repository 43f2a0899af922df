/*
 * Implements a callable closure that binds its argument list to Symbols.m12756 and dispatches on
 * the head of that value. apply binds the arguments and passes the new environment to m14048,
 * which tries two cases in order. m14050 and z114049 match an expression whose functor is
 * Symbols.z112789 and that has exactly one argument, binding that argument to Symbols.m12774; on a
 * match, z114051 runs in the environment extended with that frame. Otherwise m14052 is tried, and
 * Globals.FALSE is returned only if both cases yield the empty stream.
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
public class com_ms_win32_LVFINDINFO_LVFINDINFO : ClosureAtom {
		public com_ms_win32_LVFINDINFO_LVFINDINFO(Environment /*!nullable*/ env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals /*!nullable*/ globals) {
			Environment e = null;
			// MUtils.mmpat binds the whole argument list to Symbols.m12756 in an environment
			// derived from the closure's captured env.
			e = MUtils.mmpat(Symbols.m12756, args, env);
			return this.m14048(e, globals);
		}
		public Flowable m14048(Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			// Only the head of the bound value is matched against the cases below.
			Sexp result = (env.lookupVariable(Symbols.m12756).getHead());
			Flowable stream = null;
			Frame framePool = PairFrame.nil;
			// The functor case is tried first, so the fallback below runs only when this match
			// returns the empty stream.
			if ((stream = this.m14050(result, framePool, env, globals)) != KStream.theEmptyStream) {
				// The head of the match stream is the frame holding the pattern's bindings, which
				// z114051 looks up.
				env = env.adjoin((Frame)(stream.getHead()));
				return this.z114051(env, globals);
			}
			if ((stream = this.m14052(result, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)(stream.getHead()));
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// This is the fallback case: it returns the frame it is given and adds no bindings, and
		/// m14048 then answers Compound.nil.
		/// </summary>
		public Flowable m14052(Sexp /*!nullable*/ expr, Frame /*!nullable*/ cframe, Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			return cframe;
		}
		public Flowable z114051(Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			// Calls the function bound to Symbols.z112761 with the value of Symbols.z114023 as its
			// only argument and forces all its solutions, so its effects happen before the result
			// is built; its result is discarded.
			env.lookupVariable(Symbols.z112761).apply(env.lookupVariable(Symbols.z114023).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals).forceAllSolutions();
			// Evaluates z112791(m12792(z112763(m12764(z112765()), Literals.m14024), z112793()));
			// each cross with Compound.consFunc conses a value onto the tail given after it to
			// form an argument list.
			return env.lookupVariable(Symbols.z112791).apply(env.lookupVariable(Symbols.m12792).apply(env.lookupVariable(Symbols.z112763).apply(env.lookupVariable(Symbols.m12764).apply(env.lookupVariable(Symbols.z112765).apply(((Compound)Compound.nil), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)Literals.m14024).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(Symbols.z112793).apply(((Compound)Compound.nil), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), ((Flowable)null), globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), ((Flowable)null), globals);
		}
		public Flowable m14050(Sexp /*!nullable*/ exp, Frame /*!nullable*/ cframe, Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			// wfeFunctorCheckExpression gives null unless exp has functor Symbols.z112789; the cdr
			// passed on is the argument list without the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z112789)) != null) {
				return this.z114049(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z114049(Compound /*!nullable*/ exp, Frame /*!nullable*/ cframe, Environment /*!nullable*/ env, Globals /*!nullable*/ globals) {
			// For arguments (a), Symbols.m12774 is bound to a; an empty list or (a b) fails with
			// the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding((new Binding(Symbols.m12774, (Flowable)exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
}}
