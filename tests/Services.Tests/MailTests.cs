/*
 * Tests that Mail.SendEmail queues a message in MAIL_MAIL with one MAIL_MAILTO row per address,
 * and that it queues nothing for an unknown user. Each subject is made unique so the queued rows
 * can be found again.
 */
using System;
using NORSATIX.Isor.Common.Services;
using Xunit;

namespace Services.Tests
{
	[Collection("StandIn")]
	public class MailTests
	{
		public MailTests()
		{
			TestUser.EnsureHttpContext();
		}

		[Fact]
		public void SendEmail_ToUsers_QueuesMailWithOneRowPerAddress()
		{
			string subject = Sql.Unique("Předmět ");
			long idUser2 = Sql.Long("insert into RM_USER (IDUSER, AUTHNAME, FIRSTNAME, SURNAME, EMAIL) values (nextval('RM_USER_SEQ'), @a, 'Eva', 'Malá', 'isor@localhost')"
				+ " returning IDUSER", "a", Sql.Unique("mail"));
			Exception ex;

			// The recipients are seeded user 1 and a new user whose e-mail is isor@localhost.
			bool sent = Mail.SendEmail(Db.Lib(), subject, "Text zprávy", new long[] { 1, idUser2 }, out ex);

			Assert.True(sent);
			Assert.Null(ex);
			// SENDATTEMPT_CNT = 0 shows that the mail was only queued, with no send attempted.
			long idMail = Sql.Long("select ID_MAIL from MAIL_MAIL where MAIL_SUBJECT = @s and MAIL_MESSAGE = 'Text zprávy' and SENDATTEMPT_CNT = 0", "s", subject);
			Assert.Equal(1L, Sql.Long("select count(*) from MAIL_MAILTO where ID_MAIL = @id and MAILTO = 'isor@localhost'", "id", idMail));
		}

		[Fact]
		public void SendEmail_ToUnknownUser_QueuesNothing()
		{
			string subject = Sql.Unique("Nikomu ");
			Exception ex;

			// The user id -5 matches no user, so the call returns false and no MAIL_MAIL row with
			// this subject may exist.
			Assert.False(Mail.SendEmail(Db.Lib(), subject, "x", -5L, out ex));
			Assert.Equal(0L, Sql.Long("select count(*) from MAIL_MAIL where MAIL_SUBJECT = @s", "s", subject));
		}
	}
}
