/*
 * Matches an expression against a pattern and filters the matches with guards. m78064 accepts an
 * expression only when its functor passes the check against z177419, then walks the argument list
 * one element at a time. Each later step resumes through a GenericInternalFunction with an integer
 * selector (0x00 to 0x04) and captured state. An argument match binds a pattern variable (m77694
 * or z177679) into the current frame. A guard then evaluates z177587 in the environment adjoined
 * with that frame, and its result decides whether the frame survives.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
	public partial class java_sql_ResultSet_getDate:ClosureAtom
	{
		/// <summary>
		/// Guard expression that looks up z177587 and applies it to a two-element list: the current
		/// value of m77694 and the result of applying m77588 to the constant m78058; it has the
		/// same shape as z178059.
		/// </summary>
		public Flowable m78072(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m78058).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m77694 to the matched expression and returns the extended frame, which is the
		/// non-empty match result that the filter methods cast to Frame.
		/// </summary>
		public Flowable z178073(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, exp));
			return cframe;
		}
		/// <summary>
		/// Filters one match: an empty stream means no match and passes straight through; otherwise
		/// the guard m78068 runs in env adjoined with the matched frame, so it sees the bindings
		/// just made.
		/// </summary>
		public Flowable z178071(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable returnresult = null;
				returnresult = this.m78068(env.adjoin((Frame) matchresult), globals);
				// An empty guard result rejects the match, while a guard returning a stream of
				// more than one value is flat-mapped through selector 0x04 with matchresult
				// captured, so each value is handled on its own.
				if (returnresult == KStream.theEmptyStream)
					returnresult = KStream.theEmptyStream;
				else if (returnresult.isSingletonStream())
				{
					// A single value acts as a boolean: anything but Globals.FALSE keeps the
					// original frame, so a TRUE guard returns matchresult unchanged while FALSE
					// turns it into the empty stream.
					if (returnresult != Globals.FALSE)
						returnresult = matchresult;
					else
						returnresult = KStream.theEmptyStream;
				}
				else
					returnresult = returnresult.flatmap((InternalFunction) new GenericInternalFunction(this, (System.Int32) (0x04), (System.Object[]) new Object[]{matchresult}));
				return returnresult;
			}
		}
		/// <summary>
		/// Guard with the same shape as m78072, but it reads z177679 and the constant m880; z178069
		/// is the step that binds that variable.
		/// </summary>
		public Flowable m78068(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds z177679 to the matched expression and returns the extended frame for the guard to
		/// read.
		/// </summary>
		public Flowable z178069(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, exp));
			return cframe;
		}
		/// <summary>
		/// Works in two stages whose order matters, because the first runs only for its effects
		/// before the returned value is built.
		/// </summary>
		public Flowable z178065(Environment env, Globals globals)
		{
			// Applies z177397 to a list of two items: m77398 applied to z177399, m150, m78066 and
			// z177401, and m77702 applied to the bound m77694. forceAllSolutions makes the whole
			// stream evaluate here, and its value is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177397).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77398).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177399).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m150).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m78066).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.z177401).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77702).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// Returns z177483 applied to two arguments: m77402 applied twice, which pairs z177403
			// of m132 with m29468 and then with m42176, and z177485 of m77664 over m77484 of
			// m77412 and z177403 of m33592.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m29468).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m42176).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177485).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77664).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m33592).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when the functor of exp does not match z177419,
		/// which gives no match; otherwise matching continues with the argument list in the cdr.
		/// </summary>
		public Flowable m78064(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null)
				return z178063(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument with m78052 and flat-maps each resulting frame through
		/// selector 0x03. The remaining arguments, env and globals are carried along, so the rest
		/// of the list is matched once per frame. An empty list yields the empty stream.
		/// </summary>
		public Flowable z178063(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return this.m78052(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, (System.Int32) (0x03), (System.Object[]) new Object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same walking step as z178063, but the first argument is matched by z178055 and then
		/// filtered by the z178057 guard before continuing through selector 0x02.
		/// </summary>
		public Flowable m78050(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return this.z178057(this.z178055(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, (System.Int32) (0x02), (System.Object[]) new Object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one remaining argument. For a list (x) it binds m77694 to x and filters
		/// with m78062; an empty list or one of two or more elements yields the empty stream.
		/// </summary>
		public Flowable z178053(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.m78062(this.m78060(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same three-way filter as z178071, using guard z178059 and selector 0x01 for multi-valued
		/// guard results.
		/// </summary>
		public Flowable m78062(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable returnresult = null;
				returnresult = this.z178059(env.adjoin((Frame) matchresult), globals);
				if (returnresult == KStream.theEmptyStream)
					returnresult = KStream.theEmptyStream;
				else if (returnresult.isSingletonStream())
				{
					if (returnresult != Globals.FALSE)
						returnresult = matchresult;
					else
						returnresult = KStream.theEmptyStream;
				}
				else
					returnresult = returnresult.flatmap((InternalFunction) new GenericInternalFunction(this, (System.Int32) (0x01), (System.Object[]) new Object[]{matchresult}));
				return returnresult;
			}
		}
		/// <summary>
		/// Guard that applies z177587 to the bound m77694 and m77588 of m78058, and is evaluated
		/// against the frame that m78060 built.
		/// </summary>
		public Flowable z178059(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m78058).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m77694 to the single remaining argument chosen by z178053.
		/// </summary>
		public Flowable m78060(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, exp));
			return cframe;
		}
		/// <summary>
		/// Same filter as z178071, using guard m78054 and selector 0x00, and it is applied to the
		/// frames produced by z178055.
		/// </summary>
		public Flowable z178057(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable returnresult = null;
				returnresult = this.m78054(env.adjoin((Frame) matchresult), globals);
				if (returnresult == KStream.theEmptyStream)
					returnresult = KStream.theEmptyStream;
				else if (returnresult.isSingletonStream())
				{
					if (returnresult != Globals.FALSE)
						returnresult = matchresult;
					else
						returnresult = KStream.theEmptyStream;
				}
				else
					returnresult = returnresult.flatmap((InternalFunction) new GenericInternalFunction(this, (System.Int32) (0x00), (System.Object[]) new Object[]{matchresult}));
				return returnresult;
			}
		}
		/// <summary>
		/// Guard that applies z177587 to z177679 and m77588 of m880, and it is read in the frame
		/// that z178057 adjoins.
		/// </summary>
		public Flowable m78054(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	}
}
