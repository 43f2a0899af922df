/*
 * Implements a rule closure with four bodies, chosen by closureid. apply binds the call's
 * arguments into a new frame, adjoins it to the captured environment and runs the chosen body
 * there. The bodies look up functions in that environment and call them with argument lists built
 * by cross. Several bodies loop over streams with flatmap, and their callbacks come back into
 * ifmethod by label. One path, through RunSequence and ResolveQuery, matches a computed
 * expression: it scans a segment for a z1239 entry whose first field equals a key, binds what lies
 * before and after it, and rebuilds the list with that entry replaced. The lazy steps of that scan
 * come back through call, carrying a label and a saved state array.
 */
using System;
using Zenletia.Evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Profiling
{
    /// <summary>
    /// Besides being a closure, this object is passed as the Ifable target of every
    /// ifinternalfunction it builds and as the DelayedCallInterface target of every
    /// GenericInternalFunction and GenericPromise, so ifmethod and call are where those callbacks
    /// land.
    /// </summary>
    public class RuleClosure2: ClosureAtom
    {
      /// <summary>
      /// env goes to the base constructor; apply later reads the inherited env as the environment
      /// that argument frames are adjoined to.
      /// </summary>
      public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
      {
         // cid fixes which of the four bodies apply will run for the life of this closure.
         this.closureid = cid;
      }

      /// <summary>
      /// Runs the branch named by label for an ifinternalfunction built in this class: labels 1 to
      /// 4 come from SolveAndResolve and labels 5 to 8 from ResolveIntersection. env is the
      /// environment captured when that callback was made, which is the one apply extended with the
      /// argument frame. A label outside 1 to 8 matches no case, and the method returns null.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
         switch (label)
         {
            case 7:
               // Replaces z1145 with m300 applied to a one-element list holding z1145's current
               // value. Later reads of z1145, such as a further solution of the stream in
               // ResolveIntersection, see the new value.
               ret = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).setVariable(RuleSymbols.z1145, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m300).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1145).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
               break;
            case 8:
               // Calls z1301 with the constant m302 as its only argument; nothing from the
               // environment is passed.
               ret = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1301).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TranslationConstants.m302).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
               break;
            case 5:
               // Plain TRUE result for label 5, the partner label of 6 in ResolveIntersection's
               // callback.
               ret = (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
               break;
            case 6:
               // Rebuilds m148. z1229 is called on (m298, m152()), that result goes first, and the
               // elements of m148 follow, spliced in by appendFunc rather than nested; m140 is
               // applied to the whole list, and the result is stored back in m148. m298 is the
               // third argument bound by BindThreeArguments. Example: if m148 holds (p q) and
               // z1229 gives r, m140 receives (r p q).
               ret = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).setVariable(RuleSymbols.m148, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m140).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1229).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m298).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m152).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m148).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
               break;
            case 3:
               // Label 3 yields the empty list nil, the partner of label 4 in SolveAndResolve's
               // second callback.
               ret = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
               break;
            case 4:
               // env here is the environment SolveAndResolve ran in, so RunSequence sees the m168
               // bound by BindSingleElement.
               ret = RunSequence((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
               break;
            case 1:
               // Labels 1 and 2 come as a pair from SolveAndResolve's first callback and give the
               // TRUE and FALSE constants.
               ret = (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
               break;
            case 2:
               ret = (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
               break;
         }
         return ret;
      }

      /// <summary>
      /// Accepts exactly one argument: a non-nil list whose cdr is nil. That argument is bound to
      /// z1311 in a new frame built on PairFrame.nil. Any other length returns theEmptyStream,
      /// which apply treats as a failed match. Example: (x) binds z1311 to x, while () and (x y)
      /// both fail.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
         {
            frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1311, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return frame;
         }

         else
         {
            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
         }

      }

      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildReverseResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Four nested calls, evaluated innermost first: m310 on (z1311, m312), then z1309 on that
         // single result, then m158 on that result, and finally m156 on the two-item list (m158's
         // result, z1313). Each cross with consFunc ending in nil builds the argument list for one
         // call, and m156's stream is returned without being forced.
         return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m156).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m158).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1309).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m310).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1311).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TranslationConstants.m312).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TranslationConstants.z1313).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
      }

      /// <summary>
      /// Requires exactly three arguments, as counted by Length(). It binds them in order to m168,
      /// z1299 and m298, moving exp down its cdr after each binding. Example: (a b c) gives m168=a,
      /// z1299=b and m298=c, while two or four arguments return theEmptyStream. Since Length() is
      /// checked first, every cast of exp.cdr below lands on a real cell.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if ((exp.Length() == 3))
         {
            frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m168, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp.cdr);
            frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1299, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp.cdr);
            frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m298, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp.cdr);
            return frame;
         }

         else
         {
            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
         }

      }

      /// <summary>
      /// Runs three steps in order, each driven to completion by forceAllSolutions, so that any
      /// changes a step makes to the environment are in place before the next one starts. First
      /// z1225 is called on m168. Next, for each solution of z1299, the label 6/5 callback runs;
      /// its ifmethod cases rebuild m148 or give TRUE. Last, for each solution of m290 on z1145,
      /// the label 8/7 callback runs; its cases call z1301 or update z1145.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveIntersection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1225).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m168).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).forceAllSolutions();
         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1299).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(6, 5, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals))).forceAllSolutions();
         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m290).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1145).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(8, 7, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals))).forceAllSolutions();
         // m152 is called with an empty argument list only after all three forced steps have run,
         // and its stream is the body's result.
         return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m152).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
      }

      /// <summary>
      /// Same one-argument rule as BindSingleArgument, but the single argument is bound to m168,
      /// the name the closureid 1 body reads.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
         {
            frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m168, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return frame;
         }

         else
         {
            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
         }

      }

      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendFalseMarker(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Calls z1293 with a three-item list: the value of m168, FALSE, and nil as an element in
         // its own right. The inner nil is consed on as an item, and the outer nil ends the list.
         return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1293).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m168).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
      }

      /// <summary>
      /// Same one-argument rule and m168 binding as BindFirstArgument. It serves closureid 0, whose
      /// body reaches RunSequence and DefineAndBindResult, and both of those read m168.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
         {
            frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m168, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return frame;
         }

         else
         {
            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
         }

      }

      /// <summary>
      /// For each solution of m290 applied to z1145, the label 2/1 callback runs, and its results
      /// feed the label 4/3 callback; the whole chain is forced. In ifmethod, label 1 gives TRUE, 2
      /// gives FALSE, 3 gives nil and 4 runs RunSequence, so the matching and rebuilding in
      /// ResolveQuery only happen through label 4.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndResolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m290).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1145).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2, 1, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4, 3, (Zenletia.Kablok.Runtime.utils.Ifable)this, env, globals))).forceAllSolutions();
         // m152 is called with no arguments once the forced chain has finished, and its stream is
         // this body's result.
         return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m152).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
      }

      /// <summary>
      /// Makes two forced calls to z1261, then hands over to ResolveQuery. The first call passes
      /// the result of m156 on (m262, z1263 applied to z1145). The second passes the value of m168.
      /// Forcing each call makes both finish before ResolveQuery reads z1145 and m144.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1261).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m156).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TranslationConstants.m262).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1263).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1145).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).forceAllSolutions();
         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1261).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m168).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).forceAllSolutions();
         // Its result is RunSequence's result and so the value produced by ifmethod label 4.
         return ResolveQuery((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
      }

      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Builds the expression to match by calling z1229 on (m144, z1263 applied to z1145).
         // getHead keeps only the first solution of that call.
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1229).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m144).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1263).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1145).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).getHead();
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable epair = null;
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         // The match starts from the empty frame PairFrame.nil. The assignment inside the
         // condition keeps the match stream in epair, and only its head frame is used below, so
         // any further matches the scan could produce are not asked for.
         if (((epair = MatchFunctorExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)expr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals)) != (KStream.theEmptyStream)))
         {
            // The first matching frame holds z1251, z1233, z1269 and z1241. Adjoining it lets
            // DefineAndBindResult read those values as plain variables.
            return DefineAndBindResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)epair.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
         }

         else if (((epair = PassThroughFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)expr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals)) != (KStream.theEmptyStream)))
         {
            // PassThroughFrame hands back the frame it is given, here PairFrame.nil, so this
            // branch adjoins an empty frame and returns the empty list nil.
            env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)epair.getHead());
            return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
         }

         else
         {
            // FALSE is reached only when both the pattern match and the pass-through give
            // theEmptyStream.
            return (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
         }

      }

      /// <summary>
      /// Returns cframe unchanged whatever expr is, so its result is theEmptyStream only if the
      /// caller passed theEmptyStream as cframe.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         return cframe;
      }

      /// <summary>
      /// Runs in an environment that holds the bindings from a successful match: z1251 (elements
      /// before the matched entry), z1233 and z1269 (its two fields) and z1241 (elements after it).
      /// It calls z1261 on z1287, defines m288 as m208 applied to (z1269, m168), and calls z1261 on
      /// m288, forcing each step in that order. m288 therefore exists before it is read by the
      /// second z1261 call and by the rebuilt list below.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndBindResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1261).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TranslationConstants.z1287).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).forceAllSolutions();
         ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).defineVariable(RuleSymbols.m288, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m208).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1269).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m168).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals))).forceAllSolutions();
         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1261).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m288).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).forceAllSolutions();
         // Sets m144 to m140 applied to: before ++ [z1239 applied to (z1233, m288)] ++ after.
         // appendFunc splices z1251 and z1241 in as runs of elements, while consFunc adds the new
         // entry as a single element, so the list keeps its length and only the matched entry is
         // replaced. Example: a segment (e1 (z1239 k v) e2) matched on key k gives m140 the list
         // (e1, z1239's result on (k, m288), e2).
         return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).setVariable(RuleSymbols.m144, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m140).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1251).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1239).apply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1233).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.m288).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(RuleSymbols.z1241).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
      }

      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // wfeFunctorCheckExpression is given exp and the symbol z1229, and its result replaces
         // exp. A null result means no match.
         if ((((exp) = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.z1229)))) != (null))
         {
            // On a match the result is read as a Compound, and its cdr, the arguments after the
            // head, is matched in order by EvaluateExpressionList.
            return EvaluateExpressionList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
         }

         else
         {
            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
         }

      }

      /// <summary>
      /// Matches the argument list in two parts. The first argument must be a segment, whose
      /// contents EvaluateSegment scans. Each frame that scan produces is then passed, through a
      /// GenericInternalFunction with label 2, to MatchSingleBinding together with the rest of the
      /// list. An empty argument list returns theEmptyStream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
         {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable finite = EvaluateSegment((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
RuleClosure2 target = this;
int callLabel = 2;
object[] state = new object[3];
// The slots must stay in the order call reads them for label 2: state[0] is the remaining list,
// state[1] env and state[2] globals. They are saved because the continuation runs only later, as
// flatmap delivers each frame.
state[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
state[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env);
state[2] = ((Zenletia.Kablok.Runtime.evaluator.Globals)globals);
return finite.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(target), callLabel, state)));}

         else
         {
            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
         }

      }

      /// <summary>
      /// Succeeds only when exactly one argument remains and it is equalp to the first value bound
      /// to z1233 in cframe; it then returns cframe itself as the single result. Example: with
      /// z1233 bound to k, (k) passes, while (j), () and (k k) give theEmptyStream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // The && chain tests the length first, so getBinding and equalp run only when exactly one
         // argument remains.
         if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).getBinding(RuleSymbols.z1233)).firstValue().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)))
         {
            return cframe;
         }

         else
         {
            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
         }

      }

      /// <summary>
      /// Only a SegmentAtom can match here. Its segmentValue, cast to Compound, is the list that is
      /// scanned; any other expression gives theEmptyStream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
         {
            return ExpandSegmentBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).segmentValue(), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
         }

         else
         {
            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
         }

      }

      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Passes the list head as both the scan position and the segment start, so the part
         // before the first position tried is empty.
         return InterleaveSegments(exp, exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
      }

      /// <summary>
      /// Searches the list from position exp for an element that matches, binding z1251 to the
      /// segment that runs from iseg up to, but not including, that element. A failed position
      /// moves exp on and moves the segment's end with setEnd. At the first position that yields
      /// frames, the method returns them interleaved with a label 1 GenericPromise, which resumes
      /// the search at the next position. Later matches are therefore produced lazily and alternate
      /// with the current ones. Example: for (a (z1239 k v) c), position a fails, the end moves so
      /// that z1251 = (a), and the second element matches with z1241 = (c).
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // cframe1 keeps the frame as it was before z1251 was bound. The search resumed by call
         // label 1 starts from it and binds a fresh segment rather than stacking a second z1251
         // binding.
         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable finite = null;
         // The segment starts empty, with start iseg and end exp, and is bound into cframe only
         // once. setEnd later changes this same object, so the binding follows the new end without
         // being bound again.
         Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
         cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1251, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
         // setEnd runs only after a position has failed, and the method returns at the first
         // success. No frame already handed out ever sees this segment's end change.
         for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp.cdr), segment.setEnd(exp))
         {
            // The ExpandSequence result is kept in finite, and its emptiness decides whether this
            // position matched.
            if (((finite = ExpandSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals)) != (KStream.theEmptyStream)))
            {
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = finite;
RuleClosure2 target = this;
int callLabel = 1;
object[] state = new object[5];
// The slots must stay in the order call reads them for label 1. state[0] is the position that just
// matched, and call resumes the search from its cdr, so that element is not tried twice.
state[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);
state[1] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg);
state[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe1);
state[3] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env);
state[4] = ((Zenletia.Kablok.Runtime.evaluator.Globals)globals);
return results.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(target), callLabel, state)));            }

         }

         // Reached only once exp is nil. ExpandSequence on nil gives theEmptyStream, so a list
         // with no matching element yields no frames.
         return ExpandSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
      }

      /// <summary>
      /// Tries the head of exp as a z1239 entry through MatchPatternExpression. For each frame that
      /// produces, a label 0 GenericInternalFunction continues and binds the elements after that
      /// entry. A nil list yields theEmptyStream, which ends InterleaveSegments.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
         {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable finite = MatchPatternExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
RuleClosure2 target = this;
int callLabel = 0;
object[] state = new object[3];
// The slots must stay in the order call reads them for label 0. state[0] is exp.cdr, the elements
// after the entry being tried, and it becomes the rest segment.
state[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
state[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env);
state[2] = ((Zenletia.Kablok.Runtime.evaluator.Globals)globals);
return finite.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(target), callLabel, state)));}

         else
         {
            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
         }

      }

      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Reached through call label 0 with the frame from the entry match. exp is passed as both
         // arguments, so the rest segment starts at the element after the matched entry.
         return BindRestSegment(exp, exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
      }

      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Binds z1241 to a SegmentAtom that runs from exp to nil, which covers every remaining
         // element, and returns the extended frame as the single result. Example: when exp is (c
         // d), z1241 holds (c d); when exp is nil, it holds an empty segment.
         return cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      }

      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Uses the same functor check as MatchFunctorExpression, but against z1239. A non-null
         // result means the element has z1239 as its head.
         if ((((exp) = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.z1239)))) != (null))
         {
            // The cdr of the matched element is its field list, which must hold exactly two items.
            return BindPairPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
         }

         else
         {
            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
         }

      }

      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Requires exactly two fields. The first is bound to z1233, the key that
         // MatchSingleBinding later compares, and the second to z1269, the value
         // DefineAndBindResult passes to m208. Example: fields (k v) bind z1233=k and z1269=v,
         // while one or three fields fail.
         if ((exp.Length() == 2))
         {
            cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1233, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp.cdr);
            cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1269, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp.cdr);
            return cframe;
         }

         else
         {
            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
         }

      }

      /// <summary>
      /// Resumes deferred work for the GenericInternalFunction and GenericPromise objects built in
      /// this class, unpacking the state array in the order it was saved. For labels 0 and 2, arg
      /// is the frame delivered by flatmap and becomes the current frame. Any other label returns
      /// null.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
      {
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
         switch (label)
         {
            case 0:
               ret = ExpandTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               break;
            case 1:
               // Label 1 ignores arg and restarts the scan at the cdr of the saved position, using
               // the saved frame that has no z1251, with the same segment start iseg.
               ret = InterleaveSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
               break;
            case 2:
               // The frame passed in already carries the z1233 binding from BindPairPattern, which
               // MatchSingleBinding compares against the last argument.
               ret = MatchSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               break;
         }
         return ret;
      }

      /// <summary>
      /// Binds args for the body chosen by closureid, adjoins the first resulting frame to the
      /// captured env, and runs that body in the extended environment. When binding fails, the exp
      /// parameter decides the result. The symbol m326 gives theEmptyStream, any other SymbolAtom
      /// is returned as it is, and anything else throws UnknownErrorException.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable epair = null;
// For a closureid outside 0 to 3, no case runs. epair then stays null, so the failure check below
// does not fire, and apply returns null.
switch(closureid)
{
case 3:
     // closureid 3 takes one argument, bound to z1311, and runs BuildReverseResult.
     epair = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (args), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
     if ((epair) != (KStream.theEmptyStream))
     {
        ret = BuildReverseResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)epair.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
     }
     break; 
case 2:
     // closureid 2 takes three arguments, bound to m168, z1299 and m298, and runs
     // ResolveIntersection.
     epair = BindThreeArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (args), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
     if ((epair) != (KStream.theEmptyStream))
     {
        ret = ResolveIntersection((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)epair.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
     }
     break; 
case 1:
     // closureid 1 takes one argument, bound to m168, and runs AppendFalseMarker.
     epair = BindFirstArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (args), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
     if ((epair) != (KStream.theEmptyStream))
     {
        ret = AppendFalseMarker((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)epair.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
     }
     break; 
case 0:
     // closureid 0 takes one argument, bound to m168, and runs SolveAndResolve, whose callbacks
     // can go on to RunSequence.
     epair = BindSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (args), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
     if ((epair) != (KStream.theEmptyStream))
     {
        ret = SolveAndResolve((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)epair.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
     }
     break; 
}if ((epair) == (KStream.theEmptyStream))
         {
            // exp is compared by reference with RuleSymbols.m326. When they match, an argument
            // mismatch yields no solutions instead of an error.
            if ((exp) == (RuleSymbols.m326))
            {
               ret = (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }

            else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
            {
               // Any other symbol passed as exp comes back unchanged as the result of a failed
               // binding.
               ret = exp;
            }

            else
            {
               // The message is exp's text, or "Out of the language" when exp is null.
               throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp) == (null) ? "Out of the language" : (exp).ToString());
            }

         }

         // On a successful binding, ret is the body's stream; on failure, it is set by the exp
         // checks above.
         return ret;
      }

      /// <summary>
      /// Selects apply's body: 0 for SolveAndResolve, 1 for AppendFalseMarker, 2 for
      /// ResolveIntersection and 3 for BuildReverseResult. The constructor overwrites this initial
      /// 0 with cid.
      /// </summary>
      private int closureid = (int) ( 0 );
    }
}
