/*
 * Matches the argument list of one functor and filters the resulting bindings through guard
 * predicates, returning streams of frames in which an empty stream means no match. z178771 checks
 * the functor and hands the arguments to m78770. m78758 and z178761 bind one element to a pattern
 * variable and pass that frame to a guard. Each guard evaluates a predicate in the environment
 * adjoined with the frame and keeps the frame unless the predicate yields FALSE or nothing.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps {
	public partial class java_sql_ResultSet_getTimestamp: ClosureAtom {
		/// <summary>
		/// Builds the same expression as m78766: z177587 applied to the value bound to m77694 and
		/// to m77588 applied to m78058.
		/// </summary>
		public Flowable z178779(Environment  env, Globals globals) {
			return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(xxxx.m77588).apply(((xxxxx.m78058)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		/// <summary>
		/// Binds the matched expression itself, so the cast throws if exp is not a Flowable; the
		/// returned frame serves as the match result.
		/// </summary>
		public Flowable m78780(Sexp exp,Frame cframe,Environment  env,Globals globals) {
			cframe = cframe.addBinding(new Binding(xxxx.m77694, (Flowable) exp));

			return cframe;
		}

		/// <summary>
		/// Same guard logic as z178765, but several predicate solutions continue through callback
		/// index 4.
		/// </summary>
		public Flowable m78778(Flowable matchresult, Environment  env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			} else {
				Flowable result =  null;
				result = this.z178775(env.adjoin((Frame)matchresult),globals);
				if (result == KStream.theEmptyStream) {
					result = KStream.theEmptyStream;
				} else if (result.isSingletonStream()) {
					if (result != Globals.FALSE) {
						result = matchresult;
					} else {
						result = KStream.theEmptyStream;
					}
				} else {
					result = result.flatmap(new GenericInternalFunction(this, 4, matchresult));
				}
				return result;
			}
		}

		/// <summary>
		/// Builds the same predicate as m78762, which reads the binding of z177679.
		/// </summary>
		public Flowable z178775(Environment  env, Globals globals) {
			return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(xxxx.m77588).apply(((xxxxx.m880)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable m78776(Sexp exp,Frame cframe,Environment  env,Globals globals) {
			cframe = cframe.addBinding(new Binding(xxxx.z177679, (Flowable) exp));

			return cframe;
		}

		/// <summary>
		/// Evaluates two expressions in order over the current bindings.
		/// </summary>
		public Flowable m78772(Environment  env, Globals globals) {
			// forceAllSolutions runs this first application through all of its solutions and drops
			// them before the returned expression is built.
			env.lookupVariable(xxxx.z177397).apply(env.lookupVariable(xxxx.m77398).apply(env.lookupVariable(xxxx.z177399).cross(Compound.consFunc,((xxxxx.m150)).cross(Compound.consFunc,((xxxxx.z178773)).cross(Compound.consFunc,((xxxxx.z178093)).cross(Compound.consFunc,Compound.nil)))),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m77702).apply(env.lookupVariable(xxxx.m77694).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
			// Returns z177483 applied to m77402 of (m77484 of m77412, m78094) and to z177485 of
			// m77678 of (m77484 of z177555, m984).
			return env.lookupVariable(xxxx.z177483).apply(env.lookupVariable(xxxx.m77402).apply(env.lookupVariable(xxxx.m77484).apply(env.lookupVariable(xxxx.m77412).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((xxxxx.m78094)).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.z177485).apply(env.lookupVariable(xxxx.m77678).apply(env.lookupVariable(xxxx.m77484).apply(env.lookupVariable(xxxx.z177555).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((xxxxx.m984)).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable z178771(Sexp exp,Frame cframe,Environment  env,Globals globals) {
			// A null result means exp does not have functor z177419; otherwise the compound's cdr
			// is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z177419)) != null) {
				return this.m78770(((Compound) exp).cdr,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable m78770(Compound exp,Frame cframe,Environment  env,Globals globals) {
			if (exp != Compound.nil) {
				// For (a b), m78760 matches a, and each resulting frame is continued by callback 3
				// with the rest (b); an empty list gives no match.
				return this.m78760(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr,env,globals));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable m78758(Compound exp,Frame cframe,Environment  env,Globals globals) {
			if (exp != Compound.nil) {
				// The first element is bound to z177679 and checked by z178765, and each surviving
				// frame continues through callback 2 with the remaining elements.
				return this.z178765(this.z178763(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr,env,globals));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable z178761(Compound exp,Frame cframe,Environment  env,Globals globals) {
			// Only a one-element list matches: (a) binds a to m77694 and runs guard z178769, while
			// () and (a b) give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return this.z178769(this.z178767(exp.car,cframe,env,globals),env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable z178769(Flowable matchresult,Environment  env,Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			} else {
				Flowable result =  null;
				// Adjoining the frame onto env lets the predicate see the new binding.
				result = this.m78766(env.adjoin((Frame)matchresult),globals);
				if (result == KStream.theEmptyStream) {
					result = KStream.theEmptyStream;
				} else if (result.isSingletonStream()) {
					if (result != Globals.FALSE) {
						result = matchresult;
					} else {
						result = KStream.theEmptyStream;
					}
				} else {
					// Several predicate solutions are each handed to callback 1 together with the
					// frame.
					result = result.flatmap(new GenericInternalFunction(this, 1, matchresult));
				}
				return result;
			}
		}

		/// <summary>
		/// Reads m77694, so it needs the environment adjoined with the frame built by z178767.
		/// </summary>
		public Flowable m78766(Environment  env, Globals globals) {
			return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(xxxx.m77588).apply(((xxxxx.m78058)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable z178767(Sexp exp,Frame cframe,Environment  env,Globals globals) {
			cframe = cframe.addBinding(new Binding(xxxx.m77694, (Flowable) exp));

			return cframe;
		}

		/// <summary>
		/// Empty input stays empty, predicate m78762 decides single results, and several solutions
		/// go to callback index 0.
		/// </summary>
		public Flowable z178765(Flowable matchresult,Environment  env,Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			} else {
				Flowable result =  null;
				result = this.m78762(env.adjoin((Frame)matchresult),globals);
				if (result == KStream.theEmptyStream) {
					result = KStream.theEmptyStream;
				} else if (result.isSingletonStream()) {
					if (result != Globals.FALSE) {
						result = matchresult;
					} else {
						result = KStream.theEmptyStream;
					}
				} else {
					result = result.flatmap(new GenericInternalFunction(this, 0, matchresult));
				}
				return result;
			}
		}

		public Flowable m78762(Environment  env, Globals globals) {
			return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(xxxx.m77588).apply(((xxxxx.m880)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		/// <summary>
		/// Binds the current element to z177679 for the guard in m78758.
		/// </summary>
		public Flowable z178763(Sexp exp,Frame cframe,Environment  env,Globals globals) {
			cframe = cframe.addBinding(new Binding(xxxx.z177679, (Flowable) exp));

			return cframe;
		}
	}
}
