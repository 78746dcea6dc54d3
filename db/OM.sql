CREATE TABLE BrokerMessages (MsgNo serial PRIMARY KEY, MsgDateTime timestamp NOT NULL DEFAULT now(), MsgText text, UserId text, GroupId text);
