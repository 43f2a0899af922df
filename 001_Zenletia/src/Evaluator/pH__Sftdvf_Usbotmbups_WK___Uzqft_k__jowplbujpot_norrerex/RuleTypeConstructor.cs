/*
 * Defines a type constructor that recognizes one statement shape and, when run, records a
 * constructor name and parameters on a method reference before installing rule closures. Matching
 * walks the argument list in steps. match needs exactly one element, MatchHead needs a DollarDot
 * form, and MatchTail binds that form's first argument to Left. MatchChain accepts only an
 * argument-free Super form and binds it to MethodRef, and MatchSegment binds whatever remains to
 * Params. Steps are chained through flatmap with GenericInternalFunction callbacks whose numeric
 * labels call routes back, and each step yields either the extended frame as a single solution or
 * the empty stream.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
    using System;

    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;


    public class RuleTypeConstructor : TypeConstructor
    {
        /// <summary>
        /// Declares the statement type before defining the functor; the constructor then also binds
        /// that type name to the new instance in the same environment.
        /// </summary>
        public static Flowable DefineInstance(SymbolAtom functor, Environment env, Globals globals) {env.declareType(SymbolNames.VjStatementExpression);
            return env.defineVariable(functor, new RuleTypeConstructor(env, globals));}

        public override void execbody(Environment env, Globals globals) {
            // ConstructorName and Params here are bindings left by a successful match, each
            // wrapped in a one-element list via cross with consFunc and nil; forceAllSolutions
            // drives the lazy result so the call takes effect.
            MUtils.theexecuting(new Compound(SymbolNames.SetContextClassification, Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply(env.lookupVariable(SymbolNames.ConstructorName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            MUtils.theexecuting(new Compound(SymbolNames.SetParametersList, Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply(env.lookupVariable(SymbolNames.Params).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            this.InitRules(env, globals).forceAllSolutions();
            // GetExpType from InitRules uses closure label 0; CalcType and Trans take labels 1 and
            // 2.
            env.defineVariable(SymbolNames.CalcType, new RuleClosure2(1, env, globals));
            env.defineVariable(SymbolNames.Trans, new RuleClosure2(2, env, globals));
        }

        public Flowable InitRules(Environment env, Globals globals) {
            env.defineVariable(SymbolNames.TypeName, Compound.nil).forceAllSolutions();
            return env.defineVariable(SymbolNames.GetExpType, new RuleClosure2(0, env, globals));
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // A one-element list such as (($. a (super) x)) goes on to MatchHead; an empty list or
            // one with two elements yields no solution.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return this.MatchHead(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarDot)) != null)
            {
                return this.MatchTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // For ($. a (super) x y), a is bound to Left here and ((super) x y) continues.
                cframe = cframe.addBinding(new Binding(SymbolNames.Left, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                // Label 1 makes call route each frame from MatchChain to MatchSegment with the
                // arguments after the chain, here (x y); a missing chain element fails the match.
                return this.MatchChain(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The whole remaining list, even nil, becomes one segment atom under Params, so this
            // step always yields the frame.
            return cframe = cframe.addBinding(new Binding(SymbolNames.Params, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchChain(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable edges = null;
            edges = this.MatchFunctor(exp, cframe, env, globals);
            // Label 0 routes each frame to BindValue, which binds MethodRef to the Super
            // expression itself rather than to its parts.
            return edges.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }

        public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolNames.MethodRef, exp));
            return cframe;
        }

        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // CheckEmpty then rejects Super forms that carry any arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Super)) != null)
            {
                return this.CheckEmpty(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }


        /// <summary>
        /// Labels other than 0 and 1 return null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    return this.BindValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case 1:
                    return this.MatchSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            }
            return result;
        }

        public RuleTypeConstructor(Environment e, Globals g) : base(SymbolNames.DollarCall)
        {
            // The base receives DollarCall; env and globals are kept on the instance, and it
            // registers itself under its statement type name.
            this.env = e;
            this.globals = g;
            this.type = SymbolNames.VjStatementExpression;
            e.defineVariable(SymbolNames.VjStatementExpression, this);
        }
    }
}
