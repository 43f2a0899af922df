/*
 * Implements a callable closure that takes the first element of its bound argument list and picks
 * a result by testing that element against seven shape patterns in a fixed order. The patterns
 * recognise head-functor or call-functor compounds and split their operands into bound names: pair
 * parts, five parts, or a single Argument that must also pass a predicate. The first pattern that
 * succeeds decides the answer, which is either the value bound to Result or the value of calling
 * ResultThunk with no arguments; a last pattern accepts anything and yields the empty compound.
 * Each matcher carries a Frame of bindings and signals failure with KStream.theEmptyStream. Where
 * matching must continue over a stream, it passes a labelled GenericInternalFunction to flatmap,
 * and call dispatches on that label to resume. Result, ResultThunk, Predicate and LiteralFunction
 * are read from the environment, and none of the matchers here binds them.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// Closure whose environment, given at construction, supplies the names the clauses look up;
	/// the constructor only hands it to ClosureAtom.
	/// </summary>
	public class com_ms_fx_FxGraphicMetaFile_play:ClosureAtom
	{
		public com_ms_fx_FxGraphicMetaFile_play(Environment env):base(env)
		{

		}
		
		/// <summary>
		/// Binds the incoming argument list against the Arguments pattern with MUtils.mmpat, then
		/// runs the clause chain in the resulting environment; the exp parameter is not read.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
            matchEnv = MUtils.mmpat(MacroExpansionCache.Symbols.Arguments, args, env);
            return _apply_1_clause_6_else_fail(matchEnv, globals);
        }
		
		public Flowable _apply_1_clause_6_else_fail(Environment env, Globals globals)
		{
			// Only the first element of whatever Arguments is bound to is matched; later elements
			// are never inspected by the clauses.
			Sexp __Expr799210 = env.lookupVariable(MacroExpansionCache.Symbols.Arguments).getHead();
            Flowable __Result799209 = null;
            // Every clause is handed this same empty frame as its starting point.
            Frame __Frame799208 = PairFrame.nil;
            // Clauses are tried strictly in order and the first non-empty result wins; only the
            // head frame of that result is adjoined, so extra frames from a multi-valued guard are
            // ignored.
            if ((((__Result799209 = _Match_el_2(__Expr799210 , __Frame799208, env, globals))) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) __Result799209.getHead());
                // Plain clause: the value bound to Result is returned as is, not evaluated.
                return env.lookupVariable(MacroExpansionCache.Symbols.Result);
            }
            else if ((((__Result799209 = _Match_el_7(__Expr799210 , __Frame799208, env, globals))) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) __Result799209.getHead());
                // Thunk clause: ResultThunk is applied to an empty argument list and its result is
                // returned.
                return (env.lookupVariable(MacroExpansionCache.Symbols.ResultThunk)).apply(Compound.nil, null, globals);
            }
            else if ((((__Result799209 = _Match_el_9(__Expr799210 , __Frame799208, env, globals))) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) __Result799209.getHead());
                return env.lookupVariable(MacroExpansionCache.Symbols.Result);
            }
            else if ((((__Result799209 = _Match_el_17(__Expr799210 , __Frame799208, env, globals))) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) __Result799209.getHead());
                return (env.lookupVariable(MacroExpansionCache.Symbols.ResultThunk)).apply(Compound.nil, null, globals);
            }
            else if ((((__Result799209 = _Match_el_22(__Expr799210 , __Frame799208, env, globals))) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) __Result799209.getHead());
                return env.lookupVariable(MacroExpansionCache.Symbols.Result);
            }
            else if ((((__Result799209 = _Match_el_30(__Expr799210 , __Frame799208, env, globals))) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) __Result799209.getHead());
                return (env.lookupVariable(MacroExpansionCache.Symbols.ResultThunk)).apply(Compound.nil, null, globals);
            }
            else if ((((__Result799209 = _Match_el_35(__Expr799210 , PairFrame.nil, env, globals))) != KStream.theEmptyStream))
            {
                // Catch-all clause: _Match_el_35 adds no bindings, so the adjoined frame is just
                // the starting frame and the answer is the empty compound.
                env = env.adjoin((Frame) __Result799209.getHead());
                return Compound.nil;
            }
            // Reached only if every clause, the catch-all included, produced the empty stream.
            return Globals.FALSE;
        }
		
		/// <summary>
		/// Matches any expression, returning the given frame untouched.
		/// </summary>
		public Flowable _Match_el_35(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
        }
		
		/// <summary>
		/// Clause 6: a call-functor compound with exactly one operand, which must pass the
		/// predicate paired with literal First.
		/// </summary>
		public Flowable _Match_el_30(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp is not headed by the given functor;
			// otherwise its result is cast to Compound and the cdr holds the operands.
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, MacroExpansionCache.Symbols.CallFunctor))) != null))
			{
				return _Match_l_31(((Compound) exp).cdr, cframe, env, globals);
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// Accepts exactly one operand: for operands (a) it binds a, while () or (a b) fail.
		/// </summary>
		public Flowable _Match_l_31(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return _Match_l_32(_Match_el_33(exp.car, cframe, env, globals), env, globals);
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// Turns a candidate frame into a guarded result: the frame survives only if the predicate
		/// gives a non-FALSE value. For example, a predicate that returns FALSE yields the empty
		/// stream, and any other single value returns matchresult itself.
		/// </summary>
		public Flowable _Match_l_32(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
            Flowable __Result799224 = null;
            // The predicate runs in env extended with the candidate frame, which is how it can see
            // the Argument binding.
            __Result799224 = _Match_l_34(env.adjoin((Frame) matchresult), globals);
            if(__Result799224 == KStream.theEmptyStream)
			{
				__Result799224 = KStream.theEmptyStream;
			}
			else if(__Result799224.isSingletonStream())
			{
				// A singleton predicate result is compared to Globals.FALSE; on success the frame,
				// not the predicate's value, becomes the result.
				if(__Result799224 != Globals.FALSE)
				{
					__Result799224 = matchresult;
				}
				else
				{
					__Result799224 = KStream.theEmptyStream;
				}
			}
			else
			{
				// Several predicate values: call label 6 maps each one to the frame or to the
				// empty stream, so the frame is kept once for every non-FALSE value.
				__Result799224 = __Result799224.flatmap(new GenericInternalFunction(this, 6, matchresult));
			}
			return __Result799224;
        }
		
		/// <summary>
		/// Calls Predicate with a list built by cross over Compound.consFunc: Argument followed by
		/// the result of applying LiteralFunction to a one-item list holding Literals.First.
		/// </summary>
		public Flowable _Match_l_34(Environment env, Globals globals)
		{
			return (env.lookupVariable(MacroExpansionCache.Symbols.Predicate)).apply((env.lookupVariable(MacroExpansionCache.Symbols.Argument)).cross(Compound.consFunc, (env.lookupVariable(MacroExpansionCache.Symbols.LiteralFunction)).apply(((Sexp) MacroExpansionCache.Literals.First).cross(Compound.consFunc, Compound.nil), null, globals)
			.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
		
		/// <summary>
		/// Binds the lone operand as Argument; this step has no failure case.
		/// </summary>
		public Flowable _Match_el_33(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Argument, exp));
			return cframe;
        }
		
		/// <summary>
		/// Clause 5: a head-functor compound whose first operand is a two-operand pair and whose
		/// remaining operands are one element passing the guard with literal First.
		/// </summary>
		public Flowable _Match_el_22(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, MacroExpansionCache.Symbols.HeadFunctor))) != null))
			{
				return _Match_l_23(((Compound) exp).cdr, cframe, env, globals);
			}
            return KStream.theEmptyStream;
        }
		
		public Flowable _Match_l_23(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The pair match yields a frame or the empty stream; flatmap hands each frame to
				// call label 5 with the remaining operands, env and globals as state, which
				// continues into _Match_l_26.
				return _Match_el_24(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// Remaining operands after the pair must be exactly one element, which goes through the
		/// guard.
		/// </summary>
		public Flowable _Match_l_26(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return _Match_l_27(_Match_el_28(exp.car, cframe, env, globals), env, globals);
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// Same guard handling as _Match_l_32, using label 4 when the predicate yields several
		/// values.
		/// </summary>
		public Flowable _Match_l_27(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
            Flowable __Result799237 = null;
            __Result799237 = _Match_l_29(env.adjoin((Frame) matchresult), globals);
            if(__Result799237 == KStream.theEmptyStream)
			{
				__Result799237 = KStream.theEmptyStream;
			}
			else if(__Result799237.isSingletonStream())
			{
				if(__Result799237 != Globals.FALSE)
				{
					__Result799237 = matchresult;
				}
				else
				{
					__Result799237 = KStream.theEmptyStream;
				}
			}
			else
			{
				__Result799237 = __Result799237.flatmap(new GenericInternalFunction(this, 4, matchresult));
			}
			return __Result799237;
        }
		
		/// <summary>
		/// Guard for clause 5: Predicate gets Argument and LiteralFunction applied to literal
		/// First.
		/// </summary>
		public Flowable _Match_l_29(Environment env, Globals globals)
		{
			return (env.lookupVariable(MacroExpansionCache.Symbols.Predicate)).apply((env.lookupVariable(MacroExpansionCache.Symbols.Argument)).cross(Compound.consFunc, (env.lookupVariable(MacroExpansionCache.Symbols.LiteralFunction)).apply(((Sexp) MacroExpansionCache.Literals.First).cross(Compound.consFunc, Compound.nil), null, globals)
			.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
		
		/// <summary>
		/// Binds the single remaining operand as Argument for the guard to read.
		/// </summary>
		public Flowable _Match_el_28(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Argument, exp));
			return cframe;
        }
		
		/// <summary>
		/// Requires the pair functor; the operands are split by _Match_l_25.
		/// </summary>
		public Flowable _Match_el_24(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, MacroExpansionCache.Symbols.PairFunctor))) != null))
			{
				return _Match_l_25(((Compound) exp).cdr, cframe, env, globals);
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// Exactly two operands: for a pair with operands (x y), PairFirst is x and PairSecond is
		/// y; one or three operands fail.
		/// </summary>
		public Flowable _Match_l_25(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.PairFirst, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.PairSecond, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
			{
				return KStream.theEmptyStream;
			}
        }
		
		/// <summary>
		/// Clause 4: a call-functor compound with one operand passing the guard with literal
		/// Second.
		/// </summary>
		public Flowable _Match_el_17(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, MacroExpansionCache.Symbols.CallFunctor))) != null))
			{
				return _Match_l_18(((Compound) exp).cdr, cframe, env, globals);
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// Accepts exactly one operand and passes the bound frame on to the guard.
		/// </summary>
		public Flowable _Match_l_18(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return _Match_l_19(_Match_el_20(exp.car, cframe, env, globals), env, globals);
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// Same guard handling as _Match_l_32, using label 3 when the predicate yields several
		/// values.
		/// </summary>
		public Flowable _Match_l_19(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
            Flowable __Result799250 = null;
            __Result799250 = _Match_l_21(env.adjoin((Frame) matchresult), globals);
            if(__Result799250 == KStream.theEmptyStream)
			{
				__Result799250 = KStream.theEmptyStream;
			}
			else if(__Result799250.isSingletonStream())
			{
				if(__Result799250 != Globals.FALSE)
				{
					__Result799250 = matchresult;
				}
				else
				{
					__Result799250 = KStream.theEmptyStream;
				}
			}
			else
			{
				__Result799250 = __Result799250.flatmap(new GenericInternalFunction(this, 3, matchresult));
			}
			return __Result799250;
        }
		
		/// <summary>
		/// Guard for clause 4: Predicate gets Argument and LiteralFunction applied to literal
		/// Second.
		/// </summary>
		public Flowable _Match_l_21(Environment env, Globals globals)
		{
			return (env.lookupVariable(MacroExpansionCache.Symbols.Predicate)).apply((env.lookupVariable(MacroExpansionCache.Symbols.Argument)).cross(Compound.consFunc, (env.lookupVariable(MacroExpansionCache.Symbols.LiteralFunction)).apply(((Sexp) MacroExpansionCache.Literals.Second).cross(Compound.consFunc, Compound.nil), null, globals)
			.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
		
		/// <summary>
		/// Binds the lone operand as Argument.
		/// </summary>
		public Flowable _Match_el_20(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Argument, exp));
			return cframe;
        }
		
		/// <summary>
		/// Clause 3: a head-functor compound with a pair first operand, then one operand passing
		/// the guard with literal Second.
		/// </summary>
		public Flowable _Match_el_9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, MacroExpansionCache.Symbols.HeadFunctor))) != null))
			{
				return _Match_l_10(((Compound) exp).cdr, cframe, env, globals);
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// The pair frame is resumed through call label 2, which continues into _Match_l_13 with
		/// the remaining operands.
		/// </summary>
		public Flowable _Match_l_10(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return _Match_el_11(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// Exactly one operand may follow the pair; it is bound and checked by the guard.
		/// </summary>
		public Flowable _Match_l_13(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return _Match_l_14(_Match_el_15(exp.car, cframe, env, globals), env, globals);
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// Same guard handling as _Match_l_32, using label 1 when the predicate yields several
		/// values.
		/// </summary>
		public Flowable _Match_l_14(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
            Flowable __Result799292 = null;
            __Result799292 = _Match_l_16(env.adjoin((Frame) matchresult), globals);
            if(__Result799292 == KStream.theEmptyStream)
			{
				__Result799292 = KStream.theEmptyStream;
			}
			else if(__Result799292.isSingletonStream())
			{
				if(__Result799292 != Globals.FALSE)
				{
					__Result799292 = matchresult;
				}
				else
				{
					__Result799292 = KStream.theEmptyStream;
				}
			}
			else
			{
				__Result799292 = __Result799292.flatmap(new GenericInternalFunction(this, 1, matchresult));
			}
			return __Result799292;
        }
		
		/// <summary>
		/// Guard for clause 3: Predicate gets Argument and LiteralFunction applied to literal
		/// Second.
		/// </summary>
		public Flowable _Match_l_16(Environment env, Globals globals)
		{
			return (env.lookupVariable(MacroExpansionCache.Symbols.Predicate)).apply((env.lookupVariable(MacroExpansionCache.Symbols.Argument)).cross(Compound.consFunc, (env.lookupVariable(MacroExpansionCache.Symbols.LiteralFunction)).apply(((Sexp) MacroExpansionCache.Literals.Second).cross(Compound.consFunc, Compound.nil), null, globals)
			.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
		
		/// <summary>
		/// Binds the operand following the pair as Argument.
		/// </summary>
		public Flowable _Match_el_15(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Argument, exp));
			return cframe;
        }
		
		/// <summary>
		/// Requires the pair functor inside clause 3; the operands are split by _Match_l_12.
		/// </summary>
		public Flowable _Match_el_11(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, MacroExpansionCache.Symbols.PairFunctor))) != null))
			{
				return _Match_l_12(((Compound) exp).cdr, cframe, env, globals);
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// Exactly two pair operands, bound as PairFirst and PairSecond in that order.
		/// </summary>
		public Flowable _Match_l_12(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.PairFirst, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.PairSecond, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
			{
				return KStream.theEmptyStream;
			}
        }
		
		/// <summary>
		/// Clause 2: a call-functor compound with exactly five operands and no guard.
		/// </summary>
		public Flowable _Match_el_7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, MacroExpansionCache.Symbols.CallFunctor))) != null))
			{
				return _Match_l_8(((Compound) exp).cdr, cframe, env, globals);
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// Binds in order: operands (a b c d e) give Part1=a through Part5=e; four or six operands
		/// fail.
		/// </summary>
		public Flowable _Match_l_8(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Part1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Part2, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Part3, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Part4, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Part5, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
			{
				return KStream.theEmptyStream;
			}
        }
		
		/// <summary>
		/// Clause 1: a head-functor compound with a pair first, followed by exactly five more
		/// operands.
		/// </summary>
		public Flowable _Match_el_2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, MacroExpansionCache.Symbols.HeadFunctor))) != null))
			{
				return _Match_l_3(((Compound) exp).cdr, cframe, env, globals);
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// The pair is matched first, then label 0 resumes with _Match_l_6 on the rest; for
		/// example, a head with operands ((p x y) a b c d e) binds PairFirst, PairSecond and Part1
		/// to Part5.
		/// </summary>
		public Flowable _Match_l_3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return _Match_el_4(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// The five operands left after the pair are bound as Part1 to Part5; any other count fails
		/// the whole clause.
		/// </summary>
		public Flowable _Match_l_6(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Part1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Part2, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Part3, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Part4, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.Part5, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
			{
				return KStream.theEmptyStream;
			}
        }
		
		/// <summary>
		/// Requires the pair functor inside clause 1; the operands are split by _Match_l_5.
		/// </summary>
		public Flowable _Match_el_4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, MacroExpansionCache.Symbols.PairFunctor))) != null))
			{
				return _Match_l_5(((Compound) exp).cdr, cframe, env, globals);
			}
            return KStream.theEmptyStream;
        }
		
		/// <summary>
		/// Exactly two pair operands, bound as PairFirst and PairSecond.
		/// </summary>
		public Flowable _Match_l_5(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.PairFirst, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MacroExpansionCache.Symbols.PairSecond, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
			{
				return KStream.theEmptyStream;
			}
        }
		
		/// <summary>
		/// Resumes work that a matcher deferred through flatmap; label and state come from the
		/// GenericInternalFunction created there, and arg is one element of the stream being
		/// mapped.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				// Labels 0, 2 and 5 continue matching: state holds the remaining operands, env and
				// globals, and arg is a frame from the pair match.
				case 0:
					result = _Match_l_6((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Labels 1, 3, 4 and 6 filter one predicate value: state[0] is the frame under
				// test, kept when arg is not Globals.FALSE.
				case 1:
					if(arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						// Returns at once with the empty stream, so a FALSE value contributes
						// nothing to the flatmap.
						return KStream.theEmptyStream;
					}
					break;
				case 2:
					result = _Match_l_13((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					if(arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 4:
					if(arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 5:
					result = _Match_l_26((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					if(arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
			}
			// A label outside 0 to 6 leaves result null.
			return result;
		}
	}
}
