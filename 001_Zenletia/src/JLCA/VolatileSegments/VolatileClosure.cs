/*
 * Implements four closures, chosen by the id given at construction, which the initializer installs
 * as set-info, %id and %volatile-id. Each apply first checks that the argument list holds exactly
 * one element and binds that element in a fresh frame. A follow-up step then runs in the closure's
 * environment extended with that frame. When a check fails, apply falls back on the expression
 * passed in. The call method holds the bodies that flatmap runs over result streams, keyed by
 * label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.VolatileSegments
{
	public class VolatileClosure : ClosureAtom
	{
		/// <summary>
		/// Matches a one-element argument list: for (x) the frame binds the-class-name to x, while
		/// nil or (x y) give the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable BindClassName(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VolatileSymbols.TheClassName, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable SetClassName(Environment env, Globals globals)
		{
			// Copies the value bound by BindClassName into class-name, so it must run in an
			// environment extended with that frame.
			return env.setVariable(VolatileSymbols.ClassNameSymbol, env.lookupVariable(VolatileSymbols.TheClassName));
		}
		public Flowable BindName(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VolatileSymbols.NameSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ApplyIdToName(Environment env, Globals globals)
		{
			// Calls %id with the one-element list (name), built by consing name onto nil.
			return env.lookupVariable(VolatileSymbols.IdSymbol).apply(env.lookupVariable(VolatileSymbols.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds name to the sole argument and keeps the frame only if segment-includes? accepts
		/// it; any other list shape gives the empty stream.
		/// </summary>
		public Flowable CollectSegmentBindings(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
				return this.ProcessMatchResult(this.AddNameBinding(exp.car, f, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty answer stays empty, and a single answer keeps the frame unless it is
		/// Globals.FALSE. A stream of several answers is flatmapped through call label 0, which
		/// yields the frame once for each non-FALSE answer.
		/// </summary>
		public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable r1004_param = null;
				r1004_param = this.SegmentIncludesTest(env.adjoin((Frame)matchresult), globals);
				if ((object)r1004_param == (object)KStream.theEmptyStream)
					r1004_param = KStream.theEmptyStream;
				else if (r1004_param.isSingletonStream())
					if ((object)r1004_param != (object)Globals.FALSE)
						r1004_param = matchresult;
					else
						r1004_param = KStream.theEmptyStream;
				else
				{
					r1004_param = r1004_param.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				}
				return r1004_param;
			}
		}
		public Flowable SegmentIncludesTest(Environment env, Globals globals)
		{
			return env.lookupVariable(VolatileSymbols.SegmentIncludesSymbol).apply(env.lookupVariable(VolatileSymbols.NameSymbol).cross(Compound.consFunc, env.lookupVariable(VolatileSymbols.VolatileSegmentSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable AddNameBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(VolatileSymbols.NameSymbol, (Flowable)exp));
			return cframe;
		}
		public Flowable ApplyVolatileId(Environment env, Globals globals)
		{
			return env.lookupVariable(VolatileSymbols.VolatileIdSymbol).apply(env.lookupVariable(VolatileSymbols.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		public Flowable BindVolatileSegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VolatileSymbols.TheVolatileSegment, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable SetVolatileSegment(Environment env, Globals globals)
		{
			return env.setVariable(VolatileSymbols.VolatileSegmentSymbol, env.lookupVariable(VolatileSymbols.TheVolatileSegment));
		}
		private int closureid = 0;
		public VolatileClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch (label)
			{
				// Label 0 serves ProcessMatchResult: state[0] is the matched frame, returned for
				// each answer that is not Globals.FALSE.
				case 0:
					if ((object)arg != (object)Globals.FALSE)
						return ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
				case 1:
					// Label 1 serves apply case 1: state[0] is the Globals, and the adjoined
					// environment goes into the static InternalFunction.addjoinresult before
					// %volatile-id is applied.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					return this.ApplyVolatileId(InternalFunction.addjoinresult, (Globals)state[0]);
			}
			return null;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable _tmp_var_res_param_1 = null;
			// Case 3 is set-info in the profiler environment, 2 is %volatile-id, 1 is %id and 0 is
			// set-info in the find-volatiles environment.
			switch (closureid)
			{
				case 3:
					_tmp_var_res_param_1 = BindClassName(args, env, globals);
					if ((object)_tmp_var_res_param_1 != (object)KStream.theEmptyStream)
						res = this.SetClassName(env.adjoin((Frame)_tmp_var_res_param_1.getHead()), globals);
					break;
				case 2:
					_tmp_var_res_param_1 = BindName(args, env, globals);
					if ((object)_tmp_var_res_param_1 != (object)KStream.theEmptyStream)
						res = this.ApplyIdToName(env.adjoin((Frame)_tmp_var_res_param_1.getHead()), globals);
					break;
				case 1:
					_tmp_var_res_param_1 = CollectSegmentBindings(args, env, globals);
					// When exp is callxoperator, every matching frame passes through call label 1;
					// otherwise only the head of the result is used.
					if ((object)_tmp_var_res_param_1 != (object)KStream.theEmptyStream)
						if ((object)exp != (object)VolatileSymbols.CallXOperator)
							res = this.ApplyVolatileId(env.adjoin((Frame)_tmp_var_res_param_1.getHead()), globals);
						else
						{
							res = _tmp_var_res_param_1.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					break;
				case 0:
					_tmp_var_res_param_1 = BindVolatileSegment(args, env, globals);
					if ((object)_tmp_var_res_param_1 != (object)KStream.theEmptyStream)
						res = this.SetVolatileSegment(env.adjoin((Frame)_tmp_var_res_param_1.getHead()), globals);
					break;
			}
			// Fallback when the argument check or segment test found nothing: callxoperator gets
			// the empty stream, and a symbol is returned as it stands. Anything else raises
			// UnknownErrorException with exp's text, or with a fixed message for null.
			if ((object)_tmp_var_res_param_1 == (object)KStream.theEmptyStream)
				if ((object)exp == (object)VolatileSymbols.CallXOperator)
					res = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					res = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());

			return res;
		}
	}
}
