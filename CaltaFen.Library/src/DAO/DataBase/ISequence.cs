/*
 * Declares operations on a database sequence, each identified by a SequenceDescribe, where the
 * current and next values come back as strings.
 */
namespace CaltaFen.Library.DAO.DataBase
{
    public interface ISequence
    {
        void CreateSequence(SequenceDescribe sequenceDescribe);

        void DropSequence(SequenceDescribe sequenceDescribe);

        string Currval(SequenceDescribe sequenceDescribe);

        string Nextval(SequenceDescribe sequenceDescribe);
    }
}
